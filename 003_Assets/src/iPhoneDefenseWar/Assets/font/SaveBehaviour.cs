/*
 * Saves BinaryPref data on quit when its isSave flag is set.
 */
using UnityEngine;

public class SaveBehaviour : MonoBehaviour {
	
	public virtual void OnApplicationQuit() {
		if(BinaryPref.isSave == true){
			print("current status is save and quit");
			BinaryPref.Save();
		}


	}
}
