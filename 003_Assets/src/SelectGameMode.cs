/*
 * Empty serializable component whose constructor and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class SelectGameMode : MonoBehaviour 
{
	public SelectGameMode ()
	{
	}
	
	public virtual void Main ()
	{
	}
}
