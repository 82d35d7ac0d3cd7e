using UnityEngine;

/// <summary>
/// Store back listener.
/// 
/// Events to exit the StoreMenu.  
/// </summary>
[System.Serializable]
public class StoreBackListener  : MonoBehaviour {
	public StoreView storeView;
	public GoldSync goldSync;

	public void Start () {
		storeView = GetComponent<StoreView> ();
		goldSync = GetComponent<GoldSync> ();
	}
	
	public void Update () {
		if (!storeView.isLoading 
		    && storeView.GetStatus () == StoreStatus.isShow) // The limited user only have access to the store when showing.
			if (goldSync.state == ConnectState.Finish || goldSync.state == ConnectState.Error) // Disable the listener when network loading.
				// For Android - Listen the BackButton event then back to the StageMenu.
				if (!storeView.isShowGoldError && !storeView.isShownError && Input.GetKeyUp (KeyCode.Escape))
					storeView.Exit ();
	}

	public void Main () {
	}
}
