/*
 * Shows a three-slot save-profile popup. Awake builds every image and text panel hidden. OnEnable
 * reveals the base panels and fills each slot from its save file's NowStage, and OnDisable hides
 * the base panels again. Update polls the TouchRect hit areas each frame: tapping an empty slot
 * starts a new game in that slot's file, tapping a filled slot loads it, and tapping a slot's
 * small button opens a delete confirmation handled under touch modal 2. Either load sets loadTime,
 * after which OnGUI fades a black overlay in over one second and then loads the stageselect level.
 */
using UnityEngine;

public class ProfileUI : MonoBehaviour {
	/// <summary>
	/// Holds NowStage from each existing save file, written in OnEnable and after a delete;
	/// CalcMaxStage takes the largest entry.
	/// </summary>
	private int[] stage = new int[3];
	public LanguageTable languageTable;
	public AudioPoolManager audioPool;
	public FontExample example;
	public ImagePanel line_white_1;
	public ImagePanel title_profile;
	public ImagePanel popupBackground;
	public ImagePanel no;
	
	/// <summary>
	/// Per-slot delete buttons, shown only for filled slots; their texture swaps between
	/// noTextureNormal and noTextureSelect while pressed.
	/// </summary>
	ImagePanel[] no_delete = new ImagePanel[3];

	ImagePanel[] slot = new ImagePanel[3];
	ImagePanel[] select_slot = new ImagePanel[3];
	Texture2D noTextureNormal;
	Texture2D noTextureSelect;
	ImagePanel[] empty_slot = new ImagePanel[3];
	/// <summary>
	/// Highlight frames are 24 px wider and 23 px taller than the slot images and start 12 px up
	/// and left of them, so each surrounds its slot (e.g. 56,78 129x191 around 68,90 105x168).
	/// </summary>
	ImagePanel[] infire_select = new ImagePanel[3];

	/// <summary>
	/// True only when the slot's file exists and its NowStage is above 0; Update uses it to choose
	/// between the new-game and the load/delete hit areas.
	/// </summary>
	bool[] isExists = new bool[3];
	/// <summary>
	/// Shared by the slot, delete and close hit tests in Update; it is tested against several
	/// rectangles per frame and finished with TouchLast.
	/// </summary>
	TouchRect touchRect = new TouchRect();

	/// <summary>
	/// Defaults, replaced in Awake by the comma-separated list from UnityToAndroid; OnGUI passes
	/// the first and third.
	/// </summary>
	int AddressID1 = 1429;
	int AddressID2 = 1430;
	int AddressID3 = 1431;
	int slot_index;

	/// <summary>
	/// The address list must hold at least three comma-separated integers, or the index or
	/// int.Parse throws. Every panel is created hidden here so OnEnable and Update only toggle
	/// visibility.
	/// </summary>
	public virtual void Awake() {

		string[] addresses = UnityToAndroid.GetNewBannerAddressIDList().Split(',');
		AddressID1 = int.Parse(addresses[0]);
		AddressID2 = int.Parse(addresses[1]);
		AddressID3 = int.Parse(addresses[2]);

		Debug.Log("Log Test ID : " + "/" + AddressID1 + "/" + AddressID2 + "/" + AddressID3);

		// Kept for SetTexture swaps on the no buttons while they are pressed.
		noTextureNormal = Resources.Load ("gui/common/no1") as Texture2D;
		noTextureSelect = Resources.Load ("gui/common/no2") as Texture2D;

		languageTable = gameObject.GetComponent<LanguageTable>( );
		audioPool = gameObject.GetComponent<AudioPoolManager>();
		// Needs a GameObject named Camera carrying FontExample; every panel is created through it.
		example = GameObject.Find("Camera").GetComponent<FontExample>();
		
		line_white_1 = example.CreateImage("line_white_1",40, 56, 400, 22, "gui/main_menu/image/line_white");
		title_profile = example.CreateImage("title_profile",53, 48, 134, 27, "gui/main_menu/image/title_profile");
		line_white_1.SetDepth(5);
		title_profile.SetDepth(6);
		line_white_1.SetRenderered(false);
		title_profile.SetRenderered(false);
		
		popupBackground = example.CreateImage("popup",40, 30, 400, 260, "gui/common/popup");
		popupBackground.SetDepth(7);
		popupBackground.SetRenderered(false);

		no_delete[0] = example.CreateImage("no_1",106, 244, 28, 28, "gui/common/no1");
		no_delete[0].SetDepth(4);
		no_delete[0].SetRenderered(false);
		no_delete[1] = example.CreateImage("no_2",226, 244, 28, 28, "gui/common/no1");
		no_delete[1].SetDepth(4);
		no_delete[1].SetRenderered(false);
		no_delete[2] = example.CreateImage("no_3",346, 244, 28, 28, "gui/common/no1");
		no_delete[2].SetDepth(4);
		no_delete[2].SetRenderered(false);

		no = example.CreateImage("no",400, 40, 28, 28, "gui/common/no1");
		no.SetDepth(4);
		no.SetRenderered(false);

		empty_slot[0] = example.CreateImage("empty_slot_1",68, 90, 105, 168, "gui/main_menu/profile/profile_empty");
		empty_slot[0].SetDepth(6);
		empty_slot[0].SetRenderered(false);
		empty_slot[1] = example.CreateImage("empty_slot_2",189, 90, 105, 168, "gui/main_menu/profile/profile_empty");
		empty_slot[1].SetDepth(6);
		empty_slot[1].SetRenderered(false);
		empty_slot[2] = example.CreateImage("empty_slot_3",308, 90, 105, 168, "gui/main_menu/profile/profile_empty");
		empty_slot[2].SetDepth(6);
		empty_slot[2].SetRenderered(false);

		slot[0] = example.CreateImage("slot_1", 68, 90, 105, 168, "gui/main_menu/profile/normal_image1");
		slot[0].SetDepth(6);
		slot[0].SetRenderered(false);
		slot[1] = example.CreateImage("slot_2", 189, 90, 105, 168, "gui/main_menu/profile/hard_image1");
		slot[1].SetDepth(6);
		slot[1].SetRenderered(false);
		slot[2] = example.CreateImage("slot_3", 308, 90, 105, 168, "gui/main_menu/profile/hell_image1");
		slot[2].SetDepth(6);
		slot[2].SetRenderered(false);

		select_slot[0] = example.CreateImage("sleect_slot_1", 68, 90, 105, 168, "gui/main_menu/profile/normal_image2");
		select_slot[0].SetDepth(6);
		select_slot[0].SetRenderered(false);
		select_slot[1] = example.CreateImage("select_slot_2", 189, 90, 105, 168, "gui/main_menu/profile/hard_image2");
		select_slot[1].SetDepth(6);
		select_slot[1].SetRenderered(false);
		select_slot[2] = example.CreateImage("select_slot_3", 308, 90, 105, 168, "gui/main_menu/profile/hell_image2");
		select_slot[2].SetDepth(6);
		select_slot[2].SetRenderered(false);

		infire_select[0] = example.CreateImage("infire_select_1", 56, 78, 129, 191, "gui/main_menu/profile/profile_select");
		infire_select[0].SetDepth(5);
		infire_select[0].SetRenderered(false);
		infire_select[1] = example.CreateImage("infire_select_2", 177, 78, 129, 191, "gui/main_menu/profile/profile_select");
		infire_select[1].SetDepth(5);
		infire_select[1].SetRenderered(false);
		infire_select[2] = example.CreateImage("infire_select_3", 296, 78, 129, 191, "gui/main_menu/profile/profile_select");
		infire_select[2].SetDepth(5);
		infire_select[2].SetRenderered(false);

		// The initial text is replaced in OnEnable with the language table's deletequestion entry.
		deleteMessage = example.ACreateCenter("deletequestion",240, 130, "삭제하시겠습니까?", 13, 0);

		deleteYes = example.CreateImage("deleteYes",268, 175, 28, 28, "gui/common/yes1");
		deleteYes.SetDepth(0);
		deleteYes.SetRenderered(false);
		deleteNo = example.CreateImage("deleteNo",184, 175, 28, 28, "gui/common/no1");
		deleteNo.SetDepth(0);
		deleteNo.SetRenderered(false);

		// Label positions and sizes are scaled by ARect.rate and shifted by the ARect corrections;
		// e.g. rate 2 with zero corrections puts the first label at (238, 326) with size 30.
		slot_text[0] = example.CreateCenter("text1", 119*ARect.rate+ARect.x_correct, 163*ARect.rate+ARect.y_correct, "New Game",((int)(15*ARect.rate)), 4);
		slot_text[0].SetRenderered(false);
		slot_text[1] = example.CreateCenter("text2", 239*ARect.rate+ARect.x_correct, 163*ARect.rate+ARect.y_correct, "New Game",((int)(15*ARect.rate)), 4);
		slot_text[1].SetRenderered(false);
		slot_text[2] = example.CreateCenter("text3", 359*ARect.rate+ARect.x_correct, 163*ARect.rate+ARect.y_correct, "New Game",((int)(15*ARect.rate)), 4);
		slot_text[2].SetRenderered(false);

		alarmBackground = example.CreateImage("AlarmBackground", 110, 85, 260, 150, "gui/common/popup");
		alarmBackground.SetDepth(2);
		alarmBackground.SetRenderered(false);

		infirePopActive = false;

		languageTable = gameObject.GetComponent<LanguageTable>( );

	}
	/// <summary>
	/// Each time the popup opens, touchRect is bound to modal 1 and touchRect2 to modal 2, modal 1
	/// is made current, and every slot is rebuilt from its save file.
	/// </summary>
	public virtual void OnEnable () {
		audioPool.PlayFxM("click");

		touchRect.SetSettingModal( 1 );
		touchRect2.SetSettingModal( 2 );

		TouchRect.SetCurrentModal( 1 );
		
		line_white_1.SetRenderered(true);
		title_profile.SetRenderered(true);
		popupBackground.SetRenderered(true);

		no.SetRenderered(true);
		
		deleteMessage.SetText(languageTable.GetName("deletequestion"));
		Vector3 size = deleteMessage.GetSize( );
		float width = size.x;
		float height = size.y;
		
		// A file whose NowStage is 0 counts as empty and shows the empty image with the newgame
		// label; e.g. NowStage 7 shows the slot image, its delete button and the stage label, a
		// line break and 7.
		for( int slotIndex = 0; slotIndex < 3; slotIndex++){
			if( BinaryPref.Exists(slotIndex)){
				BinaryPref.Load( slotIndex );
				stage[slotIndex] = BinaryPref.GetInt("NowStage");
				isExists[slotIndex] = stage[slotIndex] > 0;
			}
			else{
				isExists[slotIndex] = false;
			}
			if(isExists[slotIndex]){
				slot[slotIndex].SetRenderered(true);
				no_delete[slotIndex].SetRenderered(true);
				slot_text[slotIndex].SetText( languageTable.GetName("stage") + "\n" + stage[slotIndex] );

			}
			else{
				empty_slot[slotIndex].SetRenderered(true);
				slot_text[slotIndex].SetText( languageTable.GetName("newgame"));
			}
			slot_text[slotIndex].SetRenderered(true);
		}
	}
	/// <summary>
	/// Resets the current modal to 0 and hides the title, background, close button, labels, slot,
	/// empty-slot and delete-button images; the select, highlight and confirmation panels are left
	/// as they are.
	/// </summary>
	public virtual void OnDisable() {
		TouchRect.SetCurrentModal( 0 );
		
		line_white_1.SetRenderered(false);
		title_profile.SetRenderered(false);
		popupBackground.SetRenderered(false);

		no.SetRenderered(false);

		slot_text[0].SetRenderered(false);
		slot_text[1].SetRenderered(false);
		slot_text[2].SetRenderered(false);

		slot[0].SetRenderered(false);
		slot[1].SetRenderered(false);
		slot[2].SetRenderered(false);
		
		empty_slot[0].SetRenderered(false);
		empty_slot[1].SetRenderered(false);
		empty_slot[2].SetRenderered(false);
		
		no_delete[0].SetRenderered(false);
		no_delete[1].SetRenderered(false);
		no_delete[2].SetRenderered(false);
	}
	/// <summary>
	/// Set by the first tap that starts a load; Update then returns at once, so no second load or
	/// delete can begin during the fade.
	/// </summary>
	bool isLoadLevel = false;
	
	// 이미지 넘기기
	bool[] beforeChangeImageArray = new bool[3];
	/// <summary>
	/// Like the image array above, remembers each slot's last pressed state so panels change only
	/// when the pressed state flips, not every frame.
	/// </summary>
	bool[] beforeChangeCloseArray = new bool[3];
	/// <summary>
	/// Slot whose delete button opened the confirmation; the yes button removes that slot's file.
	/// </summary>
	int deleteIndex;
	/// <summary>
	/// Raised while the delete confirmation is showing.
	/// </summary>
	public bool infirePopActive;

	public UIPanel deleteMessage;
	UIPanel[] slot_text = new UIPanel[3];

	public ImagePanel alarmBackground;
	public ImagePanel deleteYes;
	public ImagePanel deleteNo;
	bool isDelete = false;
	/// <summary>
	/// Hit tests for the confirmation's yes and no areas, bound to modal 2 in OnEnable.
	/// </summary>
	TouchRect touchRect2 = new TouchRect();
	/// <summary>
	/// Order each frame: slot 0, the confirmation, slots 1 and 2, then the close button, all on
	/// touchRect and closed by TouchLast. A filled slot's hit area is only 140 px tall, ending at y
	/// 230, so the delete button below it at y 234 is tested separately.
	/// </summary>
	public virtual void Update () {
		if( isLoadLevel ) return;
		
		// Empty slot: a tap starts a new game in save file 0.
		if(!isExists[0]){
			touchRect.Touch(68, 90, 105, 168);	
			if( touchRect.isGenerated && !isLoadLevel){
				
				audioPool.PlayFxM("click");
				
				isLoadLevel = true;
				// File 0 is loaded before NewGame clears and refills the BinaryPref data; Slot
				// records the slot number, then Flush is called.
				BinaryPref.Load(0);
				NewGame();
				BinaryPref.SetString("Slot", "0");
				BinaryPref.Flush();
				// Setting loadTime starts the one-second fade in OnGUI.
				loadTime = Time.timeSinceLevelLoad;
			}
			// Edge detection: the highlight frame is shown once when a press begins and hidden
			// once when it ends.
			if(touchRect.isChanged && !beforeChangeImageArray[0]){
				beforeChangeImageArray[0] = true;
				infire_select[0].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[0]){
				beforeChangeImageArray[0] = false;
				infire_select[0].SetRenderered(false);
			}
		}
		else{
			touchRect.Touch(68, 90, 105, 140);	
			if(touchRect.isChanged && !beforeChangeImageArray[0]){
				beforeChangeImageArray[0] = true;
				// While pressed, the normal slot image is swapped for its select variant plus the
				// highlight frame.
				slot[0].SetRenderered(false);
				select_slot[0].SetRenderered(true);
				infire_select[0].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[0]){
				beforeChangeImageArray[0] = false;
				slot[0].SetRenderered(true);
				select_slot[0].SetRenderered(false);
				infire_select[0].SetRenderered(false);
			}

			if( touchRect.isGenerated && !isLoadLevel){

				audioPool.PlayFxM("click");
				isLoadLevel = true;
				// Loading a filled slot skips NewGame and only raises MaxStage from the stage
				// array.
				BinaryPref.Load(0);
				CalcMaxStage();
				loadTime = Time.timeSinceLevelLoad;
			}

			// A 48 px square around the 28 px button at (106, 244), reaching 10 px past each edge.
			touchRect.Touch(96, 234, 48, 48);
			if(touchRect.isChanged && !beforeChangeCloseArray[0]){
				beforeChangeCloseArray[0] = true;
				no_delete[0].SetTexture(noTextureSelect);
			}
			if(!touchRect.isChanged && beforeChangeCloseArray[0]){
				beforeChangeCloseArray[0] = false;
				no_delete[0].SetTexture(noTextureNormal);
			}
				

			// Opens the confirmation and makes modal 2 current, where the block below handles
			// touchRect2's yes and no areas.
			if( touchRect.isGenerated){
				audioPool.PlayFxM("click");
				deleteYes.SetRenderered(true);
				deleteMessage.SetRenderered(true);
				deleteNo.SetRenderered(true);
				alarmBackground.SetRenderered(true);
				infirePopActive = true;
				deleteIndex = 0;
				TouchRect.SetCurrentModal(2);

			}
		}

		// Confirmation handling runs only while modal 2 is current.
		if( TouchRect.GetCurrentModal() == 2 ){
			// No area, around deleteNo at (184, 175): closes the popup and returns to modal 1
			// without changing any file.
			touchRect2.Touch(174, 165, 48, 48);	
			if( touchRect2.isGenerated){
				audioPool.PlayFxM("click");
				TouchRect.SetCurrentModal(1);
				deleteMessage.SetRenderered(false);
				deleteYes.SetRenderered(false);
				deleteNo.SetRenderered(false);
				alarmBackground.SetRenderered(false);
				
				
				infirePopActive = false;

			}
			// Yes area, around deleteYes at (268, 175): closes the popup, removes the file of
			// deleteIndex, then rereads all three slots.
			touchRect2.Touch(268, 165, 48, 48);	
			if( touchRect2.isGenerated){
				
				TouchRect.SetCurrentModal(1);
				deleteMessage.SetRenderered(false);
				audioPool.PlayFxM("click");
				deleteYes.SetRenderered(false);
				deleteNo.SetRenderered(false);
				alarmBackground.SetRenderered(false);
				infirePopActive = false;

				BinaryPref.RemoveFile(deleteIndex);
				
				// Unlike OnEnable, this refresh also hides the slot image and delete button of
				// empty slots, since the deleted slot had them visible.
				for( int slotIndex = 0; slotIndex < 3; slotIndex++){
					if( BinaryPref.Exists(slotIndex)){
						BinaryPref.Load( slotIndex );
						stage[slotIndex] = BinaryPref.GetInt("NowStage");
						isExists[slotIndex] = stage[slotIndex] > 0;
					}
					else{
						isExists[slotIndex] = false;
					}
					if(isExists[slotIndex]){
						slot[slotIndex].SetRenderered(true);
						no_delete[slotIndex].SetRenderered(true);
						slot_text[slotIndex].SetText( languageTable.GetName("stage") + "\n" + stage[slotIndex] );
						
					}
					else{
						no_delete[slotIndex].SetRenderered(false);
                		slot[slotIndex].SetRenderered(false);
					empty_slot[slotIndex].SetRenderered(true);
					slot_text[slotIndex].SetText( languageTable.GetName("newgame"));

					}
				}
				


			}
			// Called after touchRect2's last test of the frame, as Update does for touchRect at
			// its end.
			touchRect2.TouchLast();
		}



		// Same as slot 0 with file 1, but also sets IsStarPopup to 1 in CommonPref.
		if(!isExists[1]){
			touchRect.Touch(189, 90, 105, 168);	
			if( touchRect.isGenerated && !isLoadLevel){
				
				audioPool.PlayFxM("click");
				
				isLoadLevel = true;
				BinaryPref.Load(1);
				NewGame();
				BinaryPref.SetString("Slot", "1");
				CommonPref.SetInt("IsStarPopup", 1);
				BinaryPref.Flush();
				loadTime = Time.timeSinceLevelLoad;
			}
			if(touchRect.isChanged && !beforeChangeImageArray[1]){
				beforeChangeImageArray[1] = true;
				infire_select[1].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[1]){
				beforeChangeImageArray[1] = false;
				infire_select[1].SetRenderered(false);
			}
		}
		else{
			touchRect.Touch(189, 90, 105, 140);	
			if(touchRect.isChanged && !beforeChangeImageArray[1]){
				beforeChangeImageArray[1] = true;
				slot[1].SetRenderered(false);
				select_slot[1].SetRenderered(true);
				infire_select[1].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[1]){
				beforeChangeImageArray[1] = false;
				slot[1].SetRenderered(true);
				select_slot[1].SetRenderered(false);
				infire_select[1].SetRenderered(false);
				
			}

			if( touchRect.isGenerated && !isLoadLevel){

				audioPool.PlayFxM("click");

				                           // loadTime is set before CalcMaxStage here, the reverse
				                           // of slot 0; both run in the same frame, so the fade
				                           // timing is the same.
				                           isLoadLevel = true;
                                   BinaryPref.Load(1);
				loadTime = Time.timeSinceLevelLoad;
				                           CalcMaxStage();
			}

			touchRect.Touch(216, 234, 48, 48);
			if(touchRect.isChanged && !beforeChangeCloseArray[1]){
				beforeChangeCloseArray[1] = true;
				no_delete[1].SetTexture(noTextureSelect);
			}
			if(!touchRect.isChanged && beforeChangeCloseArray[1]){
				beforeChangeCloseArray[1] = false;
				no_delete[1].SetTexture(noTextureNormal);
			}
				
			if( touchRect.isGenerated){
				
				audioPool.PlayFxM("click");
				deleteYes.SetRenderered(true);
				deleteMessage.SetRenderered(true);
				deleteNo.SetRenderered(true);
				alarmBackground.SetRenderered(true);
				infirePopActive = true;
				deleteIndex = 1;
				TouchRect.SetCurrentModal(2);
			}
		}
		// Same flow as slot 0 with file 2.
		if(!isExists[2]){
			touchRect.Touch(338, 90, 105, 168);	
			if( touchRect.isGenerated && !isLoadLevel){
				
				audioPool.PlayFxM("click");
				
				isLoadLevel = true;
				BinaryPref.Load(2);
				NewGame();
				BinaryPref.SetString("Slot", "2");
				BinaryPref.Flush();
				loadTime = Time.timeSinceLevelLoad;

			}
			if(touchRect.isChanged && !beforeChangeImageArray[2]){
				beforeChangeImageArray[2] = true;
				infire_select[2].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[2]){
				beforeChangeImageArray[2] = false;
				infire_select[2].SetRenderered(false);
			}
		}
		else{
			touchRect.Touch(338, 90, 105, 140);	
			if(touchRect.isChanged && !beforeChangeImageArray[2]){
				beforeChangeImageArray[2] = true;
				slot[2].SetRenderered(false);
				select_slot[2].SetRenderered(true);
				infire_select[2].SetRenderered(true);
				
			}
			else if(!touchRect.isChanged && beforeChangeImageArray[2]){
				beforeChangeImageArray[2] = false;
				slot[2].SetRenderered(true);
				select_slot[2].SetRenderered(false);
				infire_select[2].SetRenderered(false);
				
			}

			if( touchRect.isGenerated && !isLoadLevel){
				
				audioPool.PlayFxM("click");
				
				isLoadLevel = true;
                                   BinaryPref.Load(2);
				loadTime = Time.timeSinceLevelLoad;
                                   CalcMaxStage();
			}
	
			// A 48 px square starting 10 px up and left of the button at (346, 244).
			touchRect.Touch(336, 234, 48, 48);
			if(touchRect.isChanged && !beforeChangeCloseArray[2]){
				beforeChangeCloseArray[2] = true;
				no_delete[2].SetTexture(noTextureSelect);
			}
			if(!touchRect.isChanged && beforeChangeCloseArray[2]){
				beforeChangeCloseArray[2] = false;
				no_delete[2].SetTexture(noTextureNormal);
			}
				
			if( touchRect.isGenerated ){
				audioPool.PlayFxM("click");
				deleteYes.SetRenderered(true);
				deleteMessage.SetRenderered(true);
				deleteNo.SetRenderered(true);
				alarmBackground.SetRenderered(true);
				infirePopActive = true;
				deleteIndex = 2;
				TouchRect.SetCurrentModal(2);

			}
		}
		
		// Close area from (390, 30), 10 px around the no image at (400, 40); disabling the
		// component makes Unity call OnDisable.
		touchRect.Touch( 390, 30, 48, 48);
		if( touchRect.isGenerated ){
			audioPool.PlayFxM("click");
			enabled = false;
		}
		// Same edge detection as the delete buttons, swapping the close button's texture.
		if(touchRect.isChanged && !beforeChangeClose){
			beforeChangeClose = true;
			no.SetTexture(noTextureSelect);
		}
		if(!touchRect.isChanged && beforeChangeClose){
			beforeChangeClose = false;
			no.SetTexture(noTextureNormal);
		}
		// The early return at the top skips this once loading has begun.
		touchRect.TouchLast();
		return;
	}
	/// <summary>
	/// Time.timeSinceLevelLoad at the load tap; 0 means no load is pending.
	/// </summary>
	public float loadTime = 0;
	/// <summary>
	/// Overlay opacity, rising by one per second after loadTime.
	/// </summary>
	public float black_alpha = 0;
	public bool beforeChangeClose;
	public int gold;
	/// <summary>
	/// Draws the full-screen black texture on every GUI pass at black_alpha, then restores alpha 1
	/// for later GUI drawing. E.g. tapped at 3.0 s: at 3.4 s alpha is 0.4, and once more than 1 s
	/// has passed the bindings run and stageselect loads.
	/// </summary>
	public virtual void OnGUI(){
		Color temp = GUI.color;
		temp.a = black_alpha;
		
		GUI.color = temp;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),(Texture2D) Resources.Load ("gui/common/black", typeof(Texture2D)));


		temp = GUI.color;
		temp.a = 1;
		GUI.color = temp;
		
			if (loadTime == 0)
			return;
		
		black_alpha = Time.timeSinceLevelLoad - loadTime;
		// after one second of fading, go on to stage selection
		if (Time.timeSinceLevelLoad - loadTime > 1) {
			// Every binding call here passes false or frees a banner before the level change; only
			// the first and third address IDs are passed.
			RalratiaBinding.showNeoLive( false );
			RalratiaBinding.freeNeoBanner( "1350" );
			UnityToAndroid.showNewsBanner (false, AddressID1);
			UnityToAndroid.showNewsBanner (false, AddressID3);

			UnityToAndroid.showRalratiaLiveButton( false );
			
			// CurrentStage is reset to 1, and loadTime to 0 so this block runs only once.
			Application.LoadLevel("stageselect");
			CommonPref.SetInt("CurrentStage", 1);
			CommonPref.Flush();
			loadTime = 0;
		}
	}

	/// <summary>
	/// Raises MaxStage to the highest NowStage among the three slots and never lowers it. E.g.
	/// stored 5 with stages {3, 8, 0} stores 8; stored 0 with all stages 0 stores 1 and sets
	/// FirstPlay to 1.
	/// </summary>
	public virtual void CalcMaxStage() {
		int temp = CommonPref.GetInt("MaxStage");
		for(int i=0;i<3;i++){
			if(temp < stage[i])
				temp = stage[i];
		}

		if(temp == 0){
			temp = 1;
			CommonPref.SetInt("FirstPlay", 1);
		}
		
		CommonPref.SetInt("MaxStage", temp );
		CommonPref.Flush();
	}
	/// <summary>
	/// Called right after BinaryPref.Load for the chosen slot. MaxStage is computed first from the
	/// stage array, not from the data being cleared, then DeleteAll wipes the data and a fresh
	/// starting profile is written.
	/// </summary>
	public virtual void NewGame() {
		CalcMaxStage();

		// SuperArt goes to PlayerPrefs, not to the slot data.
		PlayerPrefs.SetInt("SuperArt", 1);

		BinaryPref.DeleteAll( );

		BinaryPref.SetInt("ALLRESET", 0);
		BinaryPref.SetFloat("Player_Exp",0);
		BinaryPref.SetFloat("sp_total",100);
		BinaryPref.SetFloat("sp_now",0);
		BinaryPref.SetFloat("hp_now",50);
		BinaryPref.SetFloat("hp_basic",50);
		BinaryPref.SetInt("CURRENT_SP_GAGE_NUMBER", 1);
		BinaryPref.SetInt("ContinueSelect", 0);
		BinaryPref.SetInt("AutoMod", 0);
		BinaryPref.SetInt("AllClear", 0);

		BinaryPref.SetInt("machinegun_attack_level",1);
		BinaryPref.SetInt("machinegun_cooldown_level",1);
		// This key is spelled machiengun_sturn_level here and in the later write; readers must use
		// that spelling.
		BinaryPref.SetInt("machiengun_sturn_level",1);

		BinaryPref.SetInt("shotgun_blowup_level",1);
		BinaryPref.SetInt("shotgun_attack_level",1);
		BinaryPref.SetInt("shotgun_cooldown_level",1);

		BinaryPref.SetInt("nanmu_level",1);
		BinaryPref.SetInt("nansa_level",1);
		BinaryPref.SetInt("combo_level",1);


		BinaryPref.SetFloat("remote_attack",30f);
		BinaryPref.SetFloat("closed_attack",80f);
		BinaryPref.SetFloat("hp_total",50f);
		BinaryPref.SetFloat("closed_defense",4f);
		BinaryPref.SetFloat("critical",1.1f);

		BinaryPref.SetFloat("shotgun_cooldown",1.5f);
		BinaryPref.SetFloat("shotgun_attack",30f);
		BinaryPref.SetFloat("shotgun_blowup",30f);
		BinaryPref.SetFloat("machinegun_cooldown",1.5f);
		BinaryPref.SetFloat("machinegun_attack",3f);
		BinaryPref.SetFloat("machinegun_sturn",3f);

		BinaryPref.SetFloat("nansa_sturn_rate",10f);
		BinaryPref.SetFloat("nansa_sturn_time",1f);
		BinaryPref.SetFloat("nansa_damage",100f);

		BinaryPref.SetFloat("nanmu_damage",200f);
		BinaryPref.SetFloat("evasion_cooldown",1.5f);

		BinaryPref.SetInt("Skill_Level",1);
		// Debug builds print the starting stats with Korean labels.
		if(Debug.isDebugBuild){
			print("원거리 공격력:"+BinaryPref.GetFloat("remote_attack"));
			print("근거리 공격력 : "+BinaryPref.GetFloat("closed_attack"));
			print("방어력: "+BinaryPref.GetFloat("closed_defense"));
			print("치명타율 : "+BinaryPref.GetFloat("critical"));
			print("체력 : "+BinaryPref.GetFloat("hp_total"));
			print("머신건 공격력 : "+BinaryPref.GetFloat("machinegun_attack"));
			print("샷건 공겨력 : "+BinaryPref.GetFloat("shotgun_attack"));
			print("머신건 쿨타임 "+BinaryPref.GetFloat("machinegun_cooldown"));
			print("샷건 쿨타임 : "+BinaryPref.GetFloat("shotgun_cooldown"));
			print("머신건 스턴 : "+BinaryPref.GetFloat("machinegun_sturn"));
			print("샷건 날리기 확률 : "+BinaryPref.GetFloat("shotgun_blowup"));

			print("난무 데미지 : "+BinaryPref.GetFloat("nanmu_damage"));
			print("난사 데미지 : "+BinaryPref.GetFloat("nansa_damage"));
			print("난사 스턴 타임 : "+BinaryPref.GetFloat("nansa_sturn_time"));
			print("난사 스턴 확률 : "+BinaryPref.GetFloat("nansa_sturn_rate"));
		}
		
		BinaryPref.SetInt("current_timer_num", 0);
		BinaryPref.SetInt("current_health_num", 0); 
		
		BinaryPref.SetInt("current_level", 1);	
		BinaryPref.SetInt("combo_level", 1);
		
		BinaryPref.SetInt("machinegun_attack_level", 1);	 
		BinaryPref.SetInt("machinegun_cooldown_level", 1);		
		BinaryPref.SetInt("shotgun_attack_level", 1);	 
		BinaryPref.SetInt("shotgun_cooldown_level", 1);		
		BinaryPref.SetInt("shotgun_blowup_level", 1);	
		BinaryPref.SetInt("machiengun_sturn_level", 1);	
		
		BinaryPref.SetInt("nanmu_level", 1);	 
		BinaryPref.SetInt("nansa_level", 1);
		BinaryPref.SetInt("ChallengeMod",0);
		
		BinaryPref.SetInt("ChallengeShow_main",0);
		
		BinaryPref.SetInt("Contiune_Level_Show",0);
		
		// Writes 120 keys, Rank_s1 to Rank_s120, each set to 5.
		for(int a=1;a<=120;a++)
			BinaryPref.SetInt("Rank_s"+a,5);
		BinaryPref.SetInt("NewGame", 1);
		// NowStage 1 makes the slot count as filled the next time slots are read.
		BinaryPref.SetInt("NowStage", 1);
		BinaryPref.SetInt("ChallengeStage", 0);
		BinaryPref.SetString("UUID", RalratiaBinding.getDeviceUUID());
	}
}
