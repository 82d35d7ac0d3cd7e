using UnityEngine;

public partial class LoadScene {
	// the loading screen is laid out for landscape, as the menu sets the screen
	public virtual void SetOrientation() {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
