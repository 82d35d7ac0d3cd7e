/*
 * On start, uses the FontExample component on the same object to show a centered label with the
 * device UUID, UDID and phone number on separate lines.
 */
using System;
using UnityEngine;

[Serializable]
public class TestTest : MonoBehaviour
{
	public FontExample fontExample;

	public UIPanel text;

	public virtual void Start()
	{
		fontExample = (FontExample)GetComponent(typeof(FontExample));
		text = fontExample.ACreateCenter("text", 240f, 160f, UnityToAndroid.getUUID() + "\n" + UnityToAndroid.getUDID() + "\n" + UnityToAndroid.getPhoneNumber(), 30, 0);
		text.SetRenderered(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
