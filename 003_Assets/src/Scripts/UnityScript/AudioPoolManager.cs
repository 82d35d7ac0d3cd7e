/*
 * Central sound manager: Awake reads the on/off preferences, loads clips into a lowercase name
 * table, creates a pool of effect sources plus music, option and fx-control sources as children,
 * parses a text resource of aliases into clips, and picks the music clip for the loaded level.
 * Effects play through the pool, where a started source moves to the front and, when every source
 * is busy, the last one is stopped and reused. Fades run from FixedUpdate through a delegate
 * chosen by FadeIn or FadeOut. OnOptionDisplay records the effect sources it pauses so
 * OnQuitOption can resume exactly those. The preferences store 0 for enabled and 1 for disabled.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[System.Serializable]
public class AudioPoolManager : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key for the music switch; 0 means on, 1 off, and because GetInt returns 0 for a
    /// missing key, music starts enabled on first run.
    /// </summary>
    [NonSerialized]
    public const string ENABLE_BACKGROUND = "Enable Background Music";
    [NonSerialized]
    public const string ENABLE_FX = "Enable Fx Sound";

    public bool isOnBackground = true;
    public bool isOnFx = true;

    [NonSerialized]
    private const int TRUE = 0;
    [NonSerialized]
    private const int FALSE = 1;
    /// <summary>
    /// Pool size: PlayFx and PlayFxM index playingQueue from 0 to audioLimit - 1, so it must not
    /// exceed the number of sources Awake created.
    /// </summary>
    public int audioLimit = 8;

    //<String,AudioClip>
    private Dictionary<string, AudioClip> audioResourceTable = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Ordered most recently started first, so the last entry is the oldest and is the one evicted
    /// when no source is idle.
    /// </summary>
    public List<AudioSource> playingQueue = new List<AudioSource>(8);
    private AudioSource optionSource;
    private Transform myTransform;
    private GameObject soundPrefab;
    public AudioSource backgroundSource;
    /// <summary>
    /// Alias to clip, filled from the audioMappingSound text; PlayFxM, PlayOptionM, PlayBackgroundM
    /// and UpdateFx look names up here.
    /// </summary>
    private Dictionary<string, AudioClip> mappingSound;
    private Action fade;
    /// <summary>
    /// Seconds since the current fade began; reset by FadeIn and FadeOut, advanced in FixedUpdate.
    /// </summary>
    private float fadeTime;
    private AudioSource fxControlSource;
    /// <summary>
    /// Effect sources paused by OnOptionDisplay, resumed and cleared by OnQuitOption.
    /// </summary>
    private List<AudioSource> pausedSources = new List<AudioSource>();
    float bgmVolume = 1f;
    string bgmPath = "BGM";
    public bool challenge_mode;
    public int main_Stage;
    public int sub_Stage;

    public float fadeOutTime = 2;
    public float fadeInTime = 2;
    public AudioClip gameOverBGM;
    public string game_Level;
    public bool isFade ;
    /// <summary>
    /// Scratch field PlayFx and PlayFxM reuse for the pool entry being examined; loops elsewhere
    /// declare their own local of the same name.
    /// </summary>
    public AudioSource source;
    public string nameLower;
    public object key = new object();
    public string loadLevelName;

    public  void Awake()
    {
        myTransform = transform;

        Transform nowModeTransform = null;

        AudioSource source = null;

        if (PlayerPrefs.GetInt(ENABLE_BACKGROUND) is  0)
        {
            isOnBackground = true;
        }
        else
        {
            isOnBackground = false;
        }

        if (PlayerPrefs.GetInt(ENABLE_FX) is  0)
        {
            isOnFx = true;
        }
        else
        {
            isOnFx = false;
        }
        // Runs before the Sound folder load below, so a clip there with the same lowercase name
        // replaces the entry InitAudioTable added.
        InitAudioTable();

        object[] obj  = Resources.LoadAll("Sound", typeof(AudioClip));
        // Keeps the last clip of the loop, which becomes the initial clip of the music, option and
        // fx-control sources; it stays null if the folder is empty.
        AudioClip audioClip = null;
        foreach (object loadedClip in obj)
        {
            audioClip = loadedClip as AudioClip;
            audioResourceTable[string.Concat(audioClip.name.ToLower())] = audioClip;
        }

        for(int i=0; i<audioLimit; i++)
        {
            object o = Instantiate((GameObject)Resources.Load("soundObject", typeof(GameObject)));

            soundPrefab = o as GameObject;
            source = soundPrefab.audio;
            // Each pooled source starts muted when effects are off, matching what UpdateFx does
            // later.
            source.mute = !isOnFx;

            playingQueue.Add(source);

            nowModeTransform = soundPrefab.transform;
            nowModeTransform.parent = myTransform;
            nowModeTransform.localPosition = Vector3.zero;

            soundPrefab.name = "Sound" + i;
        }
        //맵핑 사운드 추가 

        mappingSound = new Dictionary<string, AudioClip>();
        TextAsset text = (TextAsset)Resources.Load("audioMappingSound", typeof(TextAsset));
        string allText = text.text;
        // Each line must contain '=', as alias=resource with an optional '#' comment; e.g.
        // "Click=Btn_Click #ui" maps "click" to the table entry "btn_click". The resource part is
        // trimmed but the alias is not, and lines whose resource is not in the table are skipped.
        string[] audioMappingTable = allText.Split(new string[] { "\n" }, StringSplitOptions.None);

        foreach (string audioLine in audioMappingTable)
        {
            string[] mappingItem = audioLine.Split(new string[] { "=" }, StringSplitOptions.None);      //[mappingItem] :scring[]
            
            string audioName = mappingItem[0].ToLower();                                             //<name,value>
            string audioResourceName = mappingItem[1].Split(new string[] { "#" }, StringSplitOptions.None)[0].Trim().ToLower();
            if (audioResourceTable.ContainsKey(audioResourceName))
            {
                mappingSound[audioName] = audioResourceTable[audioResourceName];
            }
        }
        //백그라운드용 

        object oo  = Instantiate((GameObject)Resources.Load("soundObject", typeof(GameObject)));
        soundPrefab = oo as GameObject;
        source = soundPrefab.audio;
        // The music source is not muted by the effects flag; its clip and volume are replaced by
        // SetCurrentBGM at the end of Awake.
        source.clip = audioClip;

        nowModeTransform = soundPrefab.transform;
        nowModeTransform.parent = myTransform;
        nowModeTransform.localPosition = Vector3.zero;

        soundPrefab.name = "Music";
        backgroundSource = source;


        //옵션창용 
        soundPrefab = (GameObject)Instantiate((GameObject)Resources.Load("soundObject", typeof(GameObject)));
        source = soundPrefab.audio;
        source.clip = audioClip;
        // The option source follows the effects mute like the pool, whereas the fx-control source
        // below is never muted, so the click UpdateFx plays is heard even when effects are
        // switched off.
        source.mute = !isOnFx;                                                                         
        nowModeTransform = soundPrefab.transform;
        nowModeTransform.parent = myTransform;
        nowModeTransform.localPosition = Vector3.zero;

        soundPrefab.name = "Option";
        optionSource = source;

        //fx Control Sound Object생성

        soundPrefab = (GameObject)Instantiate((GameObject)Resources.Load("soundObject", typeof(GameObject)));
        source = soundPrefab.audio;

        source.clip = audioClip;

        nowModeTransform = soundPrefab.transform;
        nowModeTransform.parent = myTransform;
        nowModeTransform.localPosition = Vector3.zero;

        soundPrefab.name = "fxControl";
        fxControlSource = source;
    
        // Must follow the assignment of backgroundSource, because SetCurrentBGM only sets the clip
        // when that source exists.
        SetCurrentBGM();
        enabled = true;
    }

    /// <summary>
    /// Inside FixedUpdate Time.deltaTime gives the fixed step, so fades advance per physics step;
    /// fade must be set whenever isFade is true, which FadeIn and FadeOut both do.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (isFade)
        {
            fadeTime += Time.deltaTime;
            fade();
        }
    }

    public virtual void SetBackgroundVolume(float volume) 
    {
        backgroundSource.volume = volume;
    }
    // 배경음 FadeIn
    public virtual void FadeInEvent()
    {
        // Ramps music from 0 up to 0.5: with fadeInTime 2 and fadeTime 1 the volume is 0.25, and
        // past 2 seconds it holds at 0.5 and stops fading.
        if (fadeTime >fadeInTime)
        {
            backgroundSource.volume = 0.5f;
            isFade = false;
        }
        else
            backgroundSource.volume = (fadeTime / fadeInTime) * 0.5f;

    }

    // 배경음 FadeOut
    public virtual void FadeOutEvent()
    {
        if (fadeTime > fadeOutTime)
        {
            backgroundSource.volume = 0.0f;
            isFade = false;
        }
        else
        {
            // With fadeOutTime 2 and fadeTime 0.5, volume is 0.75, so music plays at 0.375 and the
            // effect and option sources at 0.75. When the time runs out only the music is set to
            // 0; the other sources keep the last value computed.
            var volume = 1- (fadeTime / fadeOutTime);
                
            backgroundSource.volume = volume * 0.5f;

            foreach (AudioSource source in playingQueue)
            {
                source.volume = volume;
            }

            //option Sound
            optionSource.volume = volume;
        }
    }

    /// <summary>
    /// Starts a fade only when the music volume is exactly 1, as after SetBackgroundVolume(1) or
    /// PlayBackgroundM with volume 1.
    /// </summary>
    public virtual void FadeOutFilter(float fadeOutTime)
    {
        if (backgroundSource.volume == 1) FadeOut(fadeOutTime);
    }
    
    public virtual void FadeIn()
    {
        fadeTime = 0;
        fade = new Action(FadeInEvent);
        enabled = true;
        isFade = true;

    }

    public virtual void FadeOut(float fadeOutTime)
    {
        this.fadeOutTime = fadeOutTime;
        fadeTime = 0;
        fade = new Action(FadeOutEvent);
        isFade = true;
    }
    /// <summary>
    /// Matches the lowercased level name to a clip under BGM; "game" and "infinitymode" use the
    /// stage file name. Any other name except "ending" returns without changes, while "ending"
    /// leaves curClip null and clears the music clip. Volume 0 lets the fade in PlayBackground
    /// raise it.
    /// </summary>
    public virtual void SetCurrentBGM()
    {
        AudioClip curClip = null;

        var mode_lower = Application.loadedLevelName.ToLower();

        if ("menu" == mode_lower)
            curClip = Resources.Load(bgmPath + "/MainMenuBg", typeof(AudioClip)) as AudioClip;
        else if ("profile" == mode_lower)
            curClip = Resources.Load(bgmPath + "/storybg", typeof(AudioClip)) as AudioClip;
        else if ("score" == mode_lower)
            curClip = Resources.Load(bgmPath + "/scorebg", typeof(AudioClip)) as AudioClip;
        else if ("tutorial" == mode_lower)
            curClip = Resources.Load(bgmPath + "/Tutorial", typeof(AudioClip)) as AudioClip;
        else if ("story" == mode_lower)
            curClip = Resources.Load(bgmPath + "/storybg", typeof(AudioClip)) as AudioClip;
        else if ("stores" == mode_lower)
            curClip = Resources.Load(bgmPath + "/storebg", typeof(AudioClip)) as AudioClip;
        else if ("stageselect" == mode_lower)
            curClip = Resources.Load(bgmPath + "/statge_selectbg", typeof(AudioClip)) as AudioClip;
        else if ("game" == mode_lower)
            curClip = Resources.Load(bgmPath + "/" + GetStageFileName(), typeof(AudioClip)) as AudioClip;
        else if ("infinitymode" == mode_lower)
            curClip = Resources.Load(bgmPath + "/" + GetStageFileName(), typeof(AudioClip)) as AudioClip;
        else if ("credit" == mode_lower)
            curClip = Resources.Load(bgmPath + "/creditbg", typeof(AudioClip)) as AudioClip;
        else if ("ending" != mode_lower)
            return;

         gameOverBGM = Resources.Load(bgmPath + "/gameover", typeof(AudioClip)) as AudioClip;

        if (backgroundSource != null)
        {
            backgroundSource.clip = curClip;
            backgroundSource.loop = true;
            backgroundSource.volume = 0;
        }
    }

    /// <summary>
    /// Reads the stage from BinaryPref, NowStage in story mode or ChallengeStage when ChallengeMod
    /// is nonzero. Multiples of 12 use the boss file: 12 and 0 give "stageboss", 5 gives "stage1",
    /// 13 gives "stage2".
    /// </summary>
    public virtual string GetStageFileName()
    {
        var stageNum = new int?();
        stageNum = 0;

        if (BinaryPref.GetInt("ChallengeMod") is  0)
        {
            stageNum = BinaryPref.GetInt("NowStage");

            var dd2 = "스토리모드당 : " + stageNum;
            print(dd2);
        }
        else
        {
            stageNum = BinaryPref.GetInt("ChallengeStage");

            var dd2 = "도전모드당 : " + stageNum;
            print(dd2);
        }

        object filename = null;
        //보스전,일반 스테이지 
        if (stageNum % 12 is  0)
        {
            filename = "stageboss";
        }
        else
        {
            filename = "stage" + ((stageNum / 12) + 1);
        }
        return (string)filename;
    }

    public virtual void PlayBackground()
    {
        
        // Registers this object's name with UnityToAndroid.SetSoundListener.
        UnityToAndroid.SetSoundListener(gameObject.name);
        
        if (isOnBackground)
        {
            backgroundSource.Play();
        }

        // The fade starts even when music is off, so a later UpdateBG plays at the faded volume.
        FadeIn();
    }

    public virtual void UpdateBG()
    {
        // Pause keeps the playback position, so switching back on resumes where it stopped; the
        // choice is saved as 0 for on and 1 for off.
        isOnBackground = !isOnBackground;

        if (isOnBackground)
        {
            PlayerPrefs.SetInt(ENABLE_BACKGROUND, 0);
            backgroundSource.Play();
        }
        else
        {
            PlayerPrefs.SetInt(ENABLE_BACKGROUND, 1);
            backgroundSource.Pause();
        }
    }

    public virtual void UpdateFx()
    {
        isOnFx = !isOnFx;
        if (isOnFx)
        {
            PlayerPrefs.SetInt(ENABLE_FX, 0);
        }
        else
        {
            PlayerPrefs.SetInt(ENABLE_FX, 1);
        }

        foreach (AudioSource source in playingQueue)
        {
            source.mute = !isOnFx;
        }

        optionSource.mute = !isOnFx;

        // Requires a "click" alias in the mapping; a missing alias makes the dictionary indexer
        // throw.
        fxControlSource.clip = mappingSound["click"] as AudioClip;
        fxControlSource.volume = 1;
        fxControlSource.Play();
    }

    public virtual void InitAudioTable()
    {
        var loadLevelName = Application.loadedLevelName;
        // Compares the level name case-sensitively, unlike SetCurrentBGM, which lowercases it.
        // main_Stage is read at Awake, and only stages 5, 9 and 10 load their own folder.
        if (loadLevelName is  "game" || loadLevelName is  "infinityMode" || loadLevelName is  "tutorial")
        {
            if (main_Stage == 5 || main_Stage == 9 || main_Stage == 10)
                LoadSound("sound/stage" + main_Stage);
            LoadSound("sound/game");
            LoadSound("sound/common");

        }
        else
        {
            LoadSound("sound/common");
            LoadSound("sound/gui");
        }
    }

    /// <summary>
    /// Adds every clip in the folder under its lowercase name; later calls replace same-named
    /// entries, so in a game level "sound/common" wins over "sound/game" and stage clips.
    /// </summary>
    public virtual void LoadSound(string location)
    {
        object[] obj = Resources.LoadAll(location, typeof(AudioClip));

        foreach (var audioClip in obj)
        {
            var key = (audioClip as AudioClip).name.ToLower();

            audioResourceTable[key] = audioClip as AudioClip;
        }
    }

    public virtual void PlayOptionM(string name)
    {
        // Unlike PlayFxM, there is no key check, so an unknown alias throws.
        optionSource.clip = mappingSound[name.ToLower()] as AudioClip;
        optionSource.volume = 1;

        optionSource.Play();
    }

    /// <summary>
    /// Plays even when music is switched off, and sets volume directly without a fade.
    /// </summary>
    public virtual void PlayBackgroundM(string name, float volume)
    {
        print(name);
        AudioClip clip = mappingSound[name.ToLower()] as AudioClip;
        backgroundSource.clip = clip;
        backgroundSource.loop = true;
        backgroundSource.volume = volume;
        backgroundSource.Play();

    }

    public virtual void PlayFxM(string name)
    {
        nameLower = name.ToLower();
        if (mappingSound.ContainsKey(nameLower))
        {
            AudioClip clip = mappingSound[nameLower] as AudioClip;

            // Takes the first idle source: with 8 sources and 0-2 busy, source 3 plays and moves
            // to index 0, shifting 0-2 to 1-3. Setting enabled re-enables sources StopFX disabled,
            // which count as idle.
            for (int i = 0; i < audioLimit; ++i)
            {
                source = playingQueue[i];

                if (source.isPlaying == false)
                {
                    source.clip = clip;
                    source.volume = 1f;
                    source.enabled = true;
                    source.Play();
                    playingQueue.RemoveAt(i);
                    playingQueue.Insert(0, source);
                    return;
                }
            }

            //현재 재생목록의 제일 마지막 것 
            source = playingQueue[audioLimit - 1];
            source.Stop();
            source.clip = clip;
            source.volume = 1;
            source.Play();
            playingQueue.RemoveAt(audioLimit - 1);
            playingQueue.Insert(0, source);
        }
    }

    public virtual void RePlayBackground(string nothing)
    {
        Debug.Log("ReplayBackground : " + isOnBackground);
        if (isOnBackground)
        {
            backgroundSource.Play();
        }
    }

    public virtual void StopBackground()
    {
        backgroundSource.Pause();
    }

    /// <summary>
    /// Looks up resource names in the clip table, not aliases; the search and eviction are the same
    /// as in PlayFxM, and missing names only log in debug builds.
    /// </summary>
    public virtual void PlayFx(string name, float volume)
    {
        if (audioResourceTable.ContainsKey(name.ToLower()))
        {
            var clip = audioResourceTable[name.ToLower()] as AudioClip;

            for (var i = 0; i < audioLimit; ++i)
            {
                source = playingQueue[i];

                if (source.isPlaying == false)
                {
                    source.clip = clip;
                    source.volume = 1;
                    source.enabled = true;
                    source.Play();
                    playingQueue.RemoveAt(i);
                    playingQueue.Insert(0, source);
                    return;
                }
            }

            source = playingQueue[audioLimit - 1];
            source.Stop();
            source.clip = clip;
            source.volume = 1;
            source.Play();
            playingQueue.RemoveAt(audioLimit - 1);
            playingQueue.Insert(0, source);
        }
        else if (Debug.isDebugBuild)
            Debug.LogWarning(name + "File Does Not Exist");
    }

    /// <summary>
    /// Skips sources with no clip and the one playing hitman_hurt_dead_sound; the others are
    /// stopped and disabled until the next PlayFx or PlayFxM picks them.
    /// </summary>
    public virtual void StopFX()
    {
        foreach (AudioSource source in playingQueue)
        {
            if (source.clip != null && source.clip.name != "hitman_hurt_dead_sound")
            {
                //hitman_hurt_dead_sound 그 사운드를 끄면 안됨.
                source.Stop();
                source.enabled = false;
            }
        }
    }

    public virtual void OnOptionDisplay()
    {
        foreach (AudioSource source in playingQueue)
        {
            // Only sources playing now are recorded, so a second call before OnQuitOption adds
            // none already paused.
            if (source.isPlaying)
            {
                source.Pause();
                pausedSources.Add(source);
            }
        }
    }

    /// <summary>
    /// Pauses effects and music together; RePlayBackground resumes the music when it is enabled.
    /// </summary>
    public virtual void OnPause(string nothing)
    {
        OnOptionDisplay();
        StopBackground();
    }

    public virtual void OnQuitOption()
    {
        foreach (AudioSource source in playingQueue)
        {
            // Reapplies the mute in case effects were toggled while the option was open, then
            // restarts only the sources recorded as paused.
            source.mute = !isOnFx;
            if (pausedSources.Contains(source))
                source.Play();
        }
        pausedSources.Clear();
    }

    public virtual void PlayBacGameOverBackground()
    {
        if (isOnBackground)
        {
             backgroundSource.Stop();
        }
    }

    /// <summary>
    /// Uses Pause, not Stop, so playback can later resume from the same position.
    /// </summary>
    public virtual void StopBackground(string nothing)
    {
        StopBackground();
    }

}
