/*
 * Runs a credits scene in two phases. In the first phase, a LoadScene helper shows a loading
 * screen. While it does, FixedUpdate loads the background and eleven credit images in batches,
 * then starts the music. In the second phase, FixedUpdate advances counters for the scroll, the
 * image cycling and the fades, and OnGUI draws from them. A click, or the text scrolling off the
 * top, fades the screen to black. When the fade completes, OnGUI updates saved progress through
 * LevelUpdate if needed and loads level 2.
 */
using UnityEngine;

public class credit : MonoBehaviour 
{  
    public Font font;
    public GUIStyle myStyle;


    public Texture2D background;
    public Texture2D [] txTexture;
    

    /// <summary>
    /// Scroll counter: labels are drawn at y = 320 - fWordPosition * 5, so each fixed step raises
    /// the text by 0.19 pixels.
    /// </summary>
    public float fWordPosition;
    /// <summary>
    /// Time spent on the current image, counted in 0.038 units per fixed step and reset after 15.
    /// </summary>
    public float fTimeCheck;
    /// <summary>
    /// Current slot in txTexture, kept as a float and cast to int when drawing; held at 10 or below
    /// so it stays inside the 11-slot array.
    /// </summary>
    public float nBG_index;
    public float fFontFadeTime; 
    public float fFontAlpha;
    public bool bFontFdaeOut;
    public bool bFontFdaeIn;
   
    
    /// <summary>
    /// Alpha of the black overlay drawn last in OnGUI; once it passes 1, bMove triggers the level
    /// change.
    /// </summary>
    public float fScreeAlpha;
    public bool bScreenFade;
    public bool bMove;

    public bool bContinueSelect;

    public AudioPoolManager sMusicPlay; // Play the background music.

    public LoadScene cLoading;

    public virtual void Start()   
    {
        loadingTip loadingText = (loadingTip)GetComponent("loadingTip") as loadingTip;
        string a = null;
        // Random.Range with int arguments excludes the maximum, so any tip index from 0 to Length
        // - 1 can be picked.
        int value_ = Random.Range(0, loadingText.NowTip.Length);
        
        a = loadingText.NowTip[value_];
        cLoading = new LoadScene(0.5f,a);
        
        sMusicPlay = (AudioPoolManager)gameObject.GetComponent(typeof(AudioPoolManager));

        // The flag is reset to 0 as soon as it is read, so one stored request affects only this
        // visit to the credits. It decides whether OnGUI skips LevelUpdate before leaving.
        if (BinaryPref.GetInt("ContinueSelect") == 1)
        {
            bContinueSelect = true;
            BinaryPref.SetInt("ContinueSelect", 0);
            BinaryPref.Flush();
        }

        myStyle.font = font; //Assign the font to the GUIStyle


        fFontAlpha = 1;
        fScreeAlpha = 0;

    }

    /// <summary>
    /// Loads all credit images in one pass: files 1 to 11 go into slots 0 to 10.
    /// </summary>
    public virtual void LoadTexture()
    {
        background = Resources.Load("gui/main_menu/image/black", typeof(Texture2D)) as Texture2D;

        txTexture = new Texture2D[11];
        
        for (var index = 0; index < 11; ++index)
        {

            txTexture[index] = Resources.Load("gui/credit/image/" + (index + 1), typeof(Texture2D)) as Texture2D;
        }
    }
    /// <summary>
    /// Loads one batch of images, starting at slot _nowIndex * _loading_card_total and skipping
    /// slots at or beyond _total_num. For example, _nowIndex 2 with batch size 2 fills slots 4 and
    /// 5 from files 5 and 6.
    /// </summary>
    public virtual void Loading_Texture(int _nowIndex, int _loading_card_total, int _total_num)
    {
        

        for (var index = 0; index < _loading_card_total; ++index)
        {
            print("_nowIndex + index : " + (_nowIndex + index));
            print("_total_num-1 : " + (_total_num - 1));

            if ((_nowIndex * _loading_card_total + index) < _total_num)
                txTexture[_nowIndex * _loading_card_total + index] = Resources.Load("gui/credit/image/" + ((_nowIndex * _loading_card_total) + (index + 1)), typeof(Texture2D)) as Texture2D;
        }
    }

    public virtual void FixedUpdate()
    {

        // During loading, each step that TimeCheck allows loads the part selected by
        // Get_TextureIndex. Index 6 loads the background and allocates the array. Indices 7 to 11
        // each fill two slots, and 12 fills the last slot and starts the music. Index 6 must come
        // before the others, because it replaces the array.
        if (cLoading.LoadingCheck())
        {
            //로딩으로 지정된 텍스쳐 인덱스를 받아서 로딩된 텍스쳐 인덱스를 확인하고
            //지정된 텍스쳐 인덱스가 로딩된 텍스쳐 인덱스와 같으면
            //텍스쳐 로드를 끝마치고

            if (cLoading.TimeCheck())
            {

                int Loading_Texture = cLoading.Get_TextureIndex();

                if (Loading_Texture == 6) //백그라운드
                {
                    background = Resources.Load("gui/main_menu/image/black", typeof(Texture2D)) as Texture2D;
                    txTexture = new Texture2D[11];
                }
                else if (Loading_Texture == 7)
                {

                    txTexture[0] = Resources.Load("gui/credit/image/" + (1), typeof(Texture2D)) as Texture2D;
                    txTexture[1] = Resources.Load("gui/credit/image/" + (2), typeof(Texture2D)) as Texture2D;



                }
                else if (Loading_Texture == 8)
                {

                    txTexture[2] = Resources.Load("gui/credit/image/" + (3), typeof(Texture2D)) as Texture2D;
                    txTexture[3] = Resources.Load("gui/credit/image/" + (4), typeof(Texture2D)) as Texture2D;


                }
                else if (Loading_Texture == 9)
                {

                    txTexture[4] = Resources.Load("gui/credit/image/" + (5), typeof(Texture2D)) as Texture2D;
                    txTexture[5] = Resources.Load("gui/credit/image/" + (6), typeof(Texture2D)) as Texture2D;



                }
                else if (Loading_Texture == 10)
                {

                    txTexture[6] = Resources.Load("gui/credit/image/" + (7), typeof(Texture2D)) as Texture2D;
                    txTexture[7] = Resources.Load("gui/credit/image/" + (8), typeof(Texture2D)) as Texture2D;

                }
                else if (Loading_Texture == 11)
                {
                    txTexture[8] = Resources.Load("gui/credit/image/" + (9), typeof(Texture2D)) as Texture2D;
                    txTexture[9] = Resources.Load("gui/credit/image/" + (10), typeof(Texture2D)) as Texture2D;
                }

                else if (Loading_Texture == 12)
                {
                  
                    txTexture[10] = Resources.Load("gui/credit/image/" + (11), typeof(Texture2D)) as Texture2D;
                    // Fade in the background music.
                    sMusicPlay.PlayBackground();
                    sMusicPlay.FadeIn();
                 
                }


            }
        }
        else
        {

            // fScreeAlpha rises by 0.008 per step from 0, so the fade to black passes 1 after
            // about 126 steps.
            if (bScreenFade)
            {
                fScreeAlpha += 0.008f;

                if (fScreeAlpha > 1.0f)
                    bMove = true;
            }



            fWordPosition += 0.038f;
            fTimeCheck += 0.038f;


            // Each image cycle lasts just over 15 / 0.038, or about 395 steps. After 8 units,
            // about 211 steps, the image starts fading out. At the reset, the next image fades in,
            // or the last image stays on slot 10.
            if (fTimeCheck > 15)
            {
                fTimeCheck = 0;
                nBG_index += 1;

                if (nBG_index > 10)
                {
                    nBG_index = 10;
                    bFontFdaeOut = false;
                }
                else
                {
                    bFontFdaeOut = false;
                    bFontFdaeIn = true;
                }
            }
            else if (fTimeCheck > 8)
                bFontFdaeOut = true;


            if (bFontFdaeOut)
            {
                // A full fade from 1 to 0 at 0.008 per step takes 125 steps, so it ends before the
                // 395-step cycle resets.
                fFontAlpha -= 0.008f;

                if (fFontAlpha < 0)
                {
                    fFontAlpha = 0;
                    bFontFdaeOut = false;
                }
            }
            if (bFontFdaeIn)
            {
                fFontAlpha += 0.008f;

                if (fFontAlpha > 1)
                {
                    fFontAlpha = 1;
                    bFontFdaeIn = false;
                }
            }
        }
    }
    public virtual void OnGUI()
    {
        // While the helper reports loading, only the loading screen is drawn, so txTexture is not
        // indexed until it has been filled.
        if (cLoading.bIsLoading)
            cLoading.Show_Loading();

        else
        {
            if (bMove)
            {
                // Either way the scene goes to level 2. LevelUpdate runs only when no continue
                // request was read in Start. Setting bContinueSelect before loading stops
                // LevelUpdate from running again on a later OnGUI call.
                if (bContinueSelect)
                    Application.LoadLevel(2);
                else
                {
                    LevelUpdate();
                    bContinueSelect = true;
                    Application.LoadLevel(2);
                }
            }
            else
            {
                //투명도조절용

                float v = 1;
                // GUI.color alpha applies to everything drawn after it. The background is drawn
                // opaque, the image at fFontAlpha, the labels opaque again, and finally the black
                // overlay at fScreeAlpha.
                Color c = GUI.color;
                c.a = v;
                GUI.color = c;

                GUI.DrawTexture(new Rect(0, 0, 480, 320), background);

                //투명도조절용
                v = fFontAlpha;
                c = GUI.color;
                c.a = v;
                GUI.color = c;
                GUI.DrawTexture(new Rect(230, 80, txTexture[(int)nBG_index].width, txTexture[(int)nBG_index].height), txTexture[(int)nBG_index]);


                v = 1;
                c = GUI.color;
                c.a = v;
                GUI.color = c;


                // The text starts at the bottom of a 480x320 area. The title sits 50 pixels above
                // the first name line, and each name line after it is 30 pixels lower than the one
                // before.
                GUI.Label(new Rect(130, 320 - (fWordPosition * 5), 350, 50), "- CREDIT -", myStyle);

                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 50, 350, 30), "Producer : Park Ji Hoon", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 80, 350, 30), "Grahpic Designer : Lee Na Rae", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 110, 350, 30), "Programmer : Yoon Tae Min", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 140, 350, 30), "Programmer : Jang Woo Sik", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 170, 350, 30), "Producer : Park Ji Hoon", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 200, 350, 30), "Grahpic Designer : Lee Na Rae", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 230, 350, 30), "Programmer : Yoon Tae Min", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 260, 350, 30), "Programmer : Jang Woo Sik", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 290, 350, 30), "Producer : Park Ji Hoon", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 320, 350, 30), "Grahpic Designer : Lee Na Rae", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 350, 350, 30), "Programmer : Yoon Tae Min", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 380, 350, 30), "Programmer : Jang Woo Sik", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 410, 350, 30), "Producer : Park Ji Hoon", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 440, 350, 30), "Grahpic Designer : Lee Na Rae", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 470, 350, 30), "Programmer : Yoon Tae Min", myStyle);
                GUI.Label(new Rect(20, 320 - (fWordPosition * 5) + 500, 350, 30), "Programmer : Jang Woo Sik", myStyle);


                //투명도조절용
                v = fScreeAlpha;
                c = GUI.color;
                c.a = v;
                GUI.color = c;
                GUI.DrawTexture(new Rect(0, 0, 480, 320), background);



                // The last label's top edge passes -10 once fWordPosition exceeds 166, about 4369
                // fixed steps. A click ends the credits sooner.
                if (Input.GetMouseButtonDown(0) || (320 - (fWordPosition * 5) + 500) < -10)
                {
                    bScreenFade = true;
                    sMusicPlay.FadeOut(1.0f); // Fade out the background music.
                }
            }
        }
    }

    /// <summary>
    /// Marks that the continue level should be shown, then applies mode-specific changes. Node 3
    /// takes priority: it clears SaveGame and the show flag it just set. Otherwise, limited mode 1
    /// moves to 2, and mode 2 on node 2 moves to 3. Each write is flushed right away.
    /// </summary>
    public virtual void LevelUpdate()
    {
        BinaryPref.SetInt("Contiune_Level_Show", 1);
        BinaryPref.Flush();

        if (BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 3)
        {
            BinaryPref.SetInt("SaveGame", 0);
            BinaryPref.SetInt("Contiune_Level_Show", 0);
            BinaryPref.Flush();
        }
        else if (BinaryPref.GetInt("LIMITED_GAME_MODE") == 1) // 일주일한정
        {
            BinaryPref.SetInt("LIMITED_GAME_MODE", 2); // 일주일 한정 페이즈를 1단계하강후 저장(application quit 될때 1단계에서 시작이된다.)
            BinaryPref.Flush();
        }
        else if (BinaryPref.GetInt("LIMITED_GAME_MODE") == 2 && BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 2)
        {
            BinaryPref.SetInt("LIMITED_GAME_MODE", 3); // 일주일 한정 페이즈를 3단계 진입후 저장(application quit 될때 2단계에서 시작이된다.)
            BinaryPref.Flush();
        }


        // The score is reset on every path, including node 3.
        BinaryPref.SetInt("Total_Score", 0);
        BinaryPref.Flush();

    }
  
}
