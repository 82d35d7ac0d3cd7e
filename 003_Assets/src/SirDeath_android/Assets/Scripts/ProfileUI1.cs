/*
 * Builds and runs a profile popup. Awake creates a header line, a title, a background and a close
 * button through FontExample and parks them all hidden. OnEnable shows them and OnDisable hides
 * them, so switching this component on or off opens or closes the popup. Each frame, Update tracks
 * the first touch over the close button: it swaps in the pressed texture while the touch is held
 * there, and turns the component off when the touch is lifted there.
 */
using UnityEngine;
using System;

[Serializable]
public class ProfileUI1 : MonoBehaviour {
	
	public LanguageTable languageTable;
	public AudioPoolManager audioPool;
	public FontExample example;
		
	public ImagePanel line_white_1;
	public ImagePanel title_profile;
	public ImagePanel popupBackground;

	public ImagePanel no;
	
	private ImagePanel[] slot;
	private ImagePanel[] slot_select;


	private Texture2D noTextureNormal;
	private Texture2D noTextureSelect;
	
	public ProfileUI1()
	{
		slot = new ImagePanel[3];
		slot_select = new ImagePanel[3];
		
	}

	public virtual void Awake () {
	
		
		// Components are looked up by type name on this object; the FontExample comes from the
		// object named "Camera".
		languageTable = GetComponent("LanguageTable") as LanguageTable;
		audioPool = GetComponent("AudioPoolManager") as AudioPoolManager;
		example = GameObject.Find("Camera").GetComponent("FontExample") as FontExample;


		line_white_1 = example.CreateImage("line_white_1",
			40,
			56,
			340,
			22,
			"gui/main_menu/image/line_white"
		);
		
		title_profile = example.CreateImage("title_profile",
			50,
			44,
			137,
			34,
			"gui/main_menu/image/title_profile"
		);
		
		line_white_1.SetDepth(5);
		
		
		title_profile.SetDepth(6);
		

		
		// Panels start hidden; Awake runs before the first OnEnable, so they exist when OnEnable
		// shows them.
		line_white_1.SetRenderered(false);
		
		title_profile.SetRenderered(false);
		

				
		popupBackground = example.CreateImage(
			"popup",
			37.5f,
			26,
			405,
			267,
			"gui/common/pop_bg01"
		);
		
		popupBackground.SetDepth(7);
		popupBackground.SetRenderered(false);
		
		no = example.CreateImage(
			"no",
			400,
			40,
			28,
			28,
			"gui/common/no1"
		);
		
		no.SetDepth(6);
		no.SetRenderered(false);

	}


	public virtual void OnEnable()
	{
		line_white_1.SetRenderered(true);
		title_profile.SetRenderered(true);
		
				
		popupBackground.SetRenderered(true);
		no.SetRenderered(true);
	}

	public virtual void OnDisable()
	{
		line_white_1.SetRenderered(false);
		title_profile.SetRenderered(false);
		
				
		popupBackground.SetRenderered(false);
		no.SetRenderered(false);
	}

	
	public virtual void Update () {
	
		bool cancelTouch = false;
		

		if (Input.touchCount > 0) {
			
			Touch touch = Input.GetTouch(0);
			Vector2 location = touch.position;
			// Touch y counts from the bottom, so it is flipped to match the top-left rects used
			// for hit testing.
			location.y = Screen.height - location.y;
			TouchPhase touchPhase = touch.phase;
			
			if(touchPhase == TouchPhase.Stationary || touchPhase == TouchPhase.Moved)
			{
				// The hit area spans 390–438 by 30–78 before ARect.Get, enclosing the 28 x 28
				// button at (400, 40).
				if(ARect.Get(390, 30, 48, 48).Contains(location))
				{
					cancelTouch = true;

				}
			}

			else if(touchPhase == TouchPhase.Ended)
			{
				if(ARect.Get(390, 30, 48, 48).Contains(location))
				{
					// Disabling the component triggers OnDisable, which hides every panel.
					enabled = false;
					
				}
			}			
		}
		
			if(cancelTouch == true)
			{
				// Runs every frame; SetTexture also resets the button's width and height, but Calc
				// is not called here.
				no.SetTexture(Resources.Load("gui/common/no2") as Texture2D);
			}
			else 
			{
				no.SetTexture(Resources.Load("gui/common/no1") as Texture2D);
			}		
	}

}
