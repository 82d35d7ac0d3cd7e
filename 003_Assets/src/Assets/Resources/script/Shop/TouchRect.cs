/*
 * Detects taps on screen rectangles from the first touch, shared by every instance through static
 * state. Refresh must run once per frame before Touch, to load the phase flags and the position
 * with y flipped to GUI coordinates. An instance reacts only while its setting_modal equals the
 * global current_modal, so only the top dialog takes input.
 */
using UnityEngine;

[System.Serializable]

public class TouchRect  {
		
	public bool isMouseDown;
	public bool isChanged;
	
	public bool  isGenerated;
	
	private int setting_modal;
	private static int current_modal;
	
	public static bool onDown;
	public static bool onPress;
	public static bool onUp;
	public static Touch touch;
	public static Vector2  mousePosition;
	public static int touchCount;

	// modal levels beyond the popups' 1 and 2: the menu's exit dialog
	public static class MODAL {
		public const int THIRD = 3;
	}
	
	public virtual void  Touch ( float i , float j , float k , float l)  {
		Touch(new ARect(i,j,k,l).rect);
	}
	
	/// <summary>
	/// Position is left unchanged when there are no touches; only the phase flags reset.
	/// </summary>
	public static void  Refresh ()  {
		onDown = false;
		onPress = false;
		onUp = false;
		touchCount = Input.touchCount;
		if(touchCount > 0) {
			Touch currentTouch = Input.GetTouch(0);
			mousePosition = currentTouch.position;
			// Touch positions count y up from the bottom, while GUI rects count from the top.
			mousePosition.y = (Screen.height - mousePosition.y);
			onDown = currentTouch.phase == TouchPhase.Began;
			onPress = (currentTouch.phase == TouchPhase.Moved ? true : currentTouch.phase == TouchPhase.Stationary);
			onUp = currentTouch.phase == TouchPhase.Ended;
		}
	}
	
	public virtual void  SetSettingModal ( int num )  {
		setting_modal = num;
	}
	
	public static int  GetCurrentModal ()  {
		return current_modal;
	}
	
	public static void  SetCurrentModal ( int num )  {
		current_modal = num;
	}
	
	/// <summary>
	/// isGenerated marks a completed tap, meaning a press that began inside the rect and was
	/// released inside it in a later frame. isChanged marks a press or a drag that is still held.
	/// </summary>
	public virtual void  Touch ( Rect rect )  { 
		isChanged = false;
		isGenerated = false;
		if(setting_modal == current_modal)
		if(rect.Contains(mousePosition)) {
			if(onDown) {
				isMouseDown = true;
				isChanged = true;
			} 
			else {
				if(onPress)
				if(isMouseDown) isChanged = true;
			}
			if(onUp) {
				if(isMouseDown) {
					isMouseDown = false;
					isGenerated = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Clears a press released outside the rect, so a later release inside does not count as a tap.
	/// </summary>
	public virtual void  TouchLast ()  {
		if(onUp) isMouseDown = false;				
	}
	
}
