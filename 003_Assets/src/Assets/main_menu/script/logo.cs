/*
 * Plays a timed splash sequence drawn with the immediate-mode GUI, then loads the "menu" scene.
 * Awake can wipe saved data, then loads the textures, takes the sound manager from the same object
 * and sets the "GameGrade" preference to 1. OnGUI reads the seconds since the level loaded and
 * picks a phase by comparing them with fixed thresholds. In order, the title fades in over the
 * background, the blood image fades in, everything holds, black fades over the stack, and finally
 * black is shown while the scene change is requested.
 */
using UnityEngine;


public class logo : MonoBehaviour
{

	public float logoTime; // 각 화면이 보이는 시간

	// 텍스쳐 파일명
	public Texture2D logoBI;
	public Texture2D logoBackground;
	public Texture2D logoBlood;
	public Texture2D black;

	// 화면을 바뀌는 시간.	
	float backgroundOnlyTime = 0.0f;
	/// <summary>
	/// Phase ends in seconds since level load: title fade 0 to 3, blood fade 3 to 5, hold 5 to 7,
	/// fade to black 7 to 9.
	/// </summary>
	float biTime = 3.0f;
	float bloodTime = 5.0f;
	float displayTime = 7.0f;
	float fadeTime = 9.0f;
	float currentTime = 0.0f;

	// 사운드 매니저
	public AudioPoolManager sound_manager;
	/// <summary>
	/// Set once the logo sound starts, so the repeated OnGUI calls during the title phase play it
	/// only once.
	/// </summary>
	public bool bflag = false;
   
    /// <summary>
    /// When set, Awake clears PlayerPrefs and then, for each of the BinaryPref arguments 0, 1 and 2
    /// in turn, loads, deletes everything and flushes.
    /// </summary>
    public bool ALL_Rest;
    
    	// 텍스쳐를 불러오는 함수
	public virtual void  Awake ()
	{
		Debug.Log("TestTest : " + UnityToAndroid.getUUID() + "/" + UnityToAndroid.getUDID() + "/" + UnityToAndroid.getPhoneNumber());
		// 배경과 이미지 로드.
        if (ALL_Rest)
        {
            UnityEngine.PlayerPrefs.DeleteAll();
            BinaryPref.Load(0);
            BinaryPref.DeleteAll();
            BinaryPref.Flush();
            BinaryPref.Load(1);
            BinaryPref.DeleteAll();
            BinaryPref.Flush();
            BinaryPref.Load(2);
            BinaryPref.DeleteAll();
            BinaryPref.Flush();
        }
		// The as cast leaves a texture null if the resource is missing or is not a Texture2D.
		black = Resources.Load("gui/common/black") as Texture2D;
		// OnGUI calls PlayFxM on this component, so the AudioPoolManager must sit on the same
		// GameObject.
		sound_manager=(AudioPoolManager)gameObject.GetComponent(typeof(AudioPoolManager));
		
		logoBI = Resources.Load("gui/logo/image/title") as Texture2D;
		logoBackground = Resources.Load("gui/logo/image/bg") as Texture2D;
		logoBlood = Resources.Load("gui/logo/image/blood") as Texture2D;			

        //기본 난이도를 1로맞추기
        PlayerPrefs.SetInt("GameGrade", 1);
	}		

	// 화면에 그리기
	public virtual void OnGUI ()
	{
		currentTime = Time.timeSinceLevelLoad;

		if (currentTime < backgroundOnlyTime) {
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBackground);
		} else if (currentTime < biTime) {
            if (bflag == false)
            {
                sound_manager.PlayFxM("obberoLogo");
                bflag = true;
            }
        
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), logoBackground);
			
			// Alpha rises linearly across the phase; at 1.5 seconds a = 1.5 / 3 = 0.5.
			float a = (currentTime - backgroundOnlyTime) / (biTime - backgroundOnlyTime);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, a);
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), logoBI);
			
			// GUI.color persists between draws, so alpha is restored to 1 before the next pass
			// draws the background.
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
			
		} else if (currentTime < bloodTime) {
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
											logoBackground);
		
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
											logoBI);
		
			// At 4 seconds a = (4 - 3) / (5 - 3) = 0.5 for the blood overlay.
			float a = (currentTime - biTime) / (bloodTime - biTime);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, a);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBlood);			
							
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
		} else if (currentTime < displayTime) {
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBackground);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBI);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBlood);			
			
		} else if (currentTime < fadeTime) {
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBackground);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBI);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           logoBlood);
			
			
			
			
			// Black is drawn over the full stack with rising alpha; at 8 seconds a = (8 - 7) / (9
			// - 7) = 0.5.
			float a = (currentTime - displayTime) / (fadeTime - displayTime);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, a);
			
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           black);			
							
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
		} else {
			// Past 9 seconds the screen stays black, and LoadLevel is called on each OnGUI pass in
			// this phase.
			GUI.DrawTexture (new Rect (0, 0,
			                           Screen.width, Screen.height),
			                           black);
			Application.LoadLevel("menu");
		}
		
	}
}
