/*
 * Plays one page of a story sequence. A full-screen touch starts a per-fixed-step slide to the
 * left and a horizontal shrink. When the page collapses, the saved "StoryCehck" progress value
 * advances to this page's StoryNum plus one.
 */
using UnityEngine;

[System.Serializable]
public class scroll : MonoBehaviour {
	public Texture2D[] story_texture;
	public GameObject[] story_Objecet;
	public bool Touch_Check;
	public int StoryNum;
	public bool Story_End;
	
	public void FixedUpdate ()
	{
		if (!this.Touch_Check)
		{
			return;
		}
		this.transform.localPosition = new Vector3(this.transform.localPosition.x - 0.5f, this.transform.localPosition.y, this.transform.localPosition.z);
		this.transform.localScale = new Vector3(this.transform.localScale.x - 0.1f, this.transform.localScale.y, this.transform.localScale.z);
		// The page keeps animating until its x scale reaches zero or below.
		if (this.transform.localScale.x > 0)
		{
			return;
		}
		this.Touch_Check = false;
		this.StoryNum++;
		if (this.Story_End)
		{
			// On the final page, scene index 5 is loaded and the saved progress is reset to 1.
			Application.LoadLevel(5);
			PlayerPrefs.SetInt("StoryCehck", 1);
			return;
		}
		else
		{
			PlayerPrefs.SetInt("StoryCehck", this.StoryNum);
		}
	}

	public void OnGUI ()
	{
		// Touches are accepted only while StoryNum equals the saved progress value.
		if (this.StoryNum != PlayerPrefs.GetInt("StoryCehck"))
		{
			return;
		}
		if (!GUI.Button(new Rect(0, 0, (float)Screen.width, (float)Screen.height), string.Empty, GUIStyle.none))
		{
			return;
		}
		this.Touch_Check = true;
	}
}
