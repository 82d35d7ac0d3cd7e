/*
 * Unity component whose constructor and virtual Main method both do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ProfileManager : MonoBehaviour
{
	public ProfileManager()
	{
	}
	public virtual void  Main()
	{
	}
}
