using UnityEngine;

public class RalratiaiOSListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnPurchasesComplete(string strItemID)
	{
		Debug.Log ("[Unity3D] Rowan - Call OnPurchasesComplete() strItemID=" + strItemID);
	}
	public void OnPurchasesError(string strError)
	{
		int.Parse (strError);
	}
}
