/*
 * Frees unused assets when the scene starts, then runs a per-frame state machine. It asks the
 * Android side to show the offer screen and waits until AndroidToUnity.playing turns true. One
 * second after that moment it sets cpiOpenFlag and loads scene 6. Awake clears both static flags
 * first, so a value left from an earlier scene cannot skip the wait.
 */
using UnityEngine;

[System.Serializable]
public class CPIView : MonoBehaviour {

	public AndroidToUnity androidToUnity;
	public bool beenCheck = false;
	public AsyncOperation asyncOperation ;

	[System.NonSerialized]public static bool cpiOpenFlag=false;
	
	public float cpiDelay;
	
	public float cpiTime;


	public enum CPIViewState
	{
		None,
		ShowOffer,
		ActiveCPIView,
		Ending,
		End
	};
	
	public CPIViewState state = CPIViewState.None;

		// Use this for initialization
	public virtual void Awake () {
		androidToUnity = GameObject.Find("AndroidToUnity").GetComponent<AndroidToUnity>();		
		cpiOpenFlag =false;
		AndroidToUnity.playing =false;
	}
	
	// Use this for initialization
	public virtual void Start () {
		 asyncOperation = Resources.UnloadUnusedAssets();
	}

	// Update is called once per frame
	public virtual void Update () {
		// The beenCheck guard makes the garbage collection run once, after the unload finishes,
		// and no state step runs before then.
		if (asyncOperation.isDone && !beenCheck) {
			
			beenCheck = true;
			System.GC.Collect();
		}

		if (beenCheck == true) {
			switch (state) {
		case CPIViewState.None:
				UnityToAndroid.ShowOfferScreen();
				state = CPIViewState.ShowOffer;
				Debug.Log ("none");

			break;
			
			case CPIViewState.ShowOffer:
				state = CPIViewState.ActiveCPIView;
				Debug.Log ("showoffer : " + (AndroidToUnity.playing));
			break;

			case CPIViewState.ActiveCPIView:

				if(AndroidToUnity.playing==true)
				{
					// If playing turns true at 10.0 s, the scene loads on the first End frame
					// after 11.0 s.
					cpiTime = Time.timeSinceLevelLoad;
					cpiDelay=1;
					state= CPIViewState.Ending;
				}
				
				Debug.Log ("none : " + (AndroidToUnity.playing));
				break;
			case CPIViewState.Ending:
				state = CPIViewState.End;
				Debug.Log("ending");
				break;
			case CPIViewState.End:
			
				if(Time.timeSinceLevelLoad > cpiTime+cpiDelay)
				{ 
					cpiOpenFlag =true;
					Application.LoadLevel(6);
				}
				break;
			}
		}
	}
}
