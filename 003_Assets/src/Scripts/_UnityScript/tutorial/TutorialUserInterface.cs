/*
 * Draws the tutorial's on-screen interface with Unity's immediate-mode GUI and runs its caption
 * and prompt state machine. Each OnGUI pass draws the movement arrows, the shot, kick and dodge
 * buttons and the pause button, then acts on the UIStatus in `current`, and then draws the HP and
 * SP bars and any full-screen black fade. Other code drives it by setting the public input flags,
 * `sp`, `current`, `before` and `goodTime`. Timed captions measure from `goodTime`, so it must be
 * set when such a state starts. FixedUpdate only advances the touch and shake frame animations.
 * The Fade and FadeOption states end by saving a preference and loading scene index 5.
 */
using UnityEngine;
using System;
[System.Serializable]
public class TutorialUserInterface : MonoBehaviour {
    [System.NonSerialized]
    public const float SCREEN_WIDTH = 480.0f;
    [System.NonSerialized]
    public const float SCREEN_HEIGHT = 320.0f;
    [System.NonSerialized]
    public static readonly float SHOT_X = 402 + 0.0f;
    [System.NonSerialized]
    public static readonly float SHOT_Y = 175 + 0.0f;
    [System.NonSerialized]
    public static readonly float KICK_X = 325 + 0.0f;
    [System.NonSerialized]
    public static readonly float KICK_Y = 242 + 0.0f;
    [System.NonSerialized]
    public static readonly float DODGE_X = 417 + 0.0f;
    [System.NonSerialized]
    public static readonly float DODGE_Y = 265 + 0.0f;
    [System.NonSerialized]
    public const int autogunX = 268;
    [System.NonSerialized]
    public const int autogunY = 140;
    [System.NonSerialized]
    public const int shotgunX = 268;
    [System.NonSerialized]
    public const int shotgunY = 138;
    [System.NonSerialized]
    public const int kickX = 155;
    [System.NonSerialized]
    public const int kickY = 265;
    [System.NonSerialized]
    public const int saultX = 155;
    [System.NonSerialized]
    public const int saultY = 265;
    [System.NonSerialized]
    public const int dodgeX = 124;
    [System.NonSerialized]
    public const int dodgeY = 200;
    [System.NonSerialized]
    public const int twoDodgeX = 120;
    [System.NonSerialized]
    public const int twoDodgeY = 200;
    /// <summary>
    /// Tints that DisplayArrow applies through GUI.color. An arrow that is off is drawn at 80%
    /// brightness.
    /// </summary>
    private static readonly Color disableColor = new Color(0.8f, 0.8f, 0.8f);
    private static readonly Color enableColor = new Color(1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Vertical offset added to the centred captions, so a caption centred on y 160 is drawn
    /// centred on y 80 instead.
    /// </summary>
    private static readonly float dh = -80;
    /// <summary>
    /// OnGUI reads these flags every frame to choose between each button's enabled and disabled
    /// look. Nothing in this class sets them.
    /// </summary>
    public bool isLeft;
    public bool isRight;
    public bool isKick;
    public bool isDodge;
    public bool isShot;
    public bool isSpecial;
    public TutorialController controller;
    /// <summary>
    /// State of the interface state machine. beforeEvent holds the state that was showing when
    /// pause was pressed, so the quit prompt can return to it.
    /// </summary>
    public UIStatus current;
    public UIStatus beforeEvent;
    /// <summary>
    /// Start time, in timeSinceLevelLoad seconds, of the running caption pop-in or pop-out and of
    /// the Fade state.
    /// </summary>
    public float goodTime;
    /// <summary>
    /// Answer to the last yes/no prompt. The two prompts use it differently: on the start prompt
    /// yes sets it true, while on the quit prompt yes sets it false, which means leave.
    /// </summary>
    private bool isPlayTutorial;
    private bool isBrightSP;
    /// <summary>
    /// Makes the "open" sound play only once in DisplayOnQuestion. Nothing here clears it, so the
    /// sound plays only the first time that window opens.
    /// </summary>
    private bool isOpenWindow;
    /// <summary>
    /// Gates the frame animation in FixedUpdate and its drawing in the touch and shake states. It
    /// is set only by CycleTouchCaption.
    /// </summary>
    public bool isDisplayCaption = false;
    public bool isDisplayTouchArea = false;
    /// <summary>
    /// Alpha of the black overlay drawn at the end of OnGUI whenever it is nonzero. The FadeIn
    /// state sets it to 1 minus the elapsed time.
    /// </summary>
    public float fFadeIn = 0.0f;
    private Texture2D icon_pause;
    private Texture2D rightArrow;
    private Texture2D leftArrow;
    private Texture2D brightbar;
    private Texture2D bar_hp;
    private Texture2D enableKickButton;
    private Texture2D enableDodgeButton;
    private Texture2D enableShotButton;
    private Texture2D[] touchAnimation;
    private Texture2D[] shakeAnimation;
    private Texture2D disableKickButton;
    private Texture2D disableDodgeButton;
    private Texture2D disableShotButton;
    private Texture2D touch;
    private Texture2D cautionLine;
    private Texture2D comment;
    private Texture2D background;
    private Texture2D yes;
    private Texture2D yesSelect;
    private Texture2D no;
    private Texture2D noSelect;
    private Texture2D commentRight;
    private Texture2D commentLeft;
    private Texture2D commentGood;
    private Texture2D commentDone;
    private Texture2D commentAutogun;
    private Texture2D commentShotgun;
    private Texture2D commentDefence;
    private Texture2D commentKick;
    private Texture2D commentSomersault;
    private Texture2D commentDodge;
    private Texture2D commentDodge2;
    private Texture2D commentTryAgain;
    private Texture2D bar_sp;
    private Texture2D bar_back;
    private Texture2D brightBar;
    private Texture2D commentSuperArt;
    private Texture2D shake;
    /// <summary>
    /// Frame currently drawn for the touch or shake animation. FixedUpdate replaces it.
    /// </summary>
    public Texture2D currentSuperArtAnimation;
    private Texture2D redArea;
    private Texture2D black;
    /// <summary>
    /// Start time of the FadeIn and start-prompt animations. OnEnable resets it because the
    /// component starts disabled.
    /// </summary>
    public float beforeTime;
    /// <summary>
    /// Wall-clock times used by the quit prompt and FadeOption. Those states run while
    /// Time.timeScale is 0, which stops Time.timeSinceLevelLoad.
    /// </summary>
    private DateTime nowDate;
    private DateTime beforeDate;
    private DateTime fadeDateTime;
    [System.NonSerialized]
    public static float nowTime;
    [System.NonSerialized]
    public static Rect touchRect = new Rect(0, 0, TutorialUserInterface.SCREEN_WIDTH, 200);
    /// <summary>
    /// Advances by 0.038 per FixedUpdate and triggers a frame change once it exceeds 0.25, which
    /// happens every seventh call: 0.038 times 7 is 0.266.
    /// </summary>
    public float superArtClock = 0.0f;
    private Texture2D cancelText;
    public int superArtIndex;
    /// <summary>
    /// Time.timeScale saved when pause is pressed and restored if the player answers no on the quit
    /// prompt.
    /// </summary>
    private float beforeTimeScale;
    public AudioPoolManager audioPool;
    /// <summary>
    /// State restored once DisplayOffTryAgain finishes. It is set outside this class.
    /// </summary>
    public UIStatus before;
    /// <summary>
    /// Fraction of the SP bar to show, normally 0 to 1. The bar is clipped to sp times its texture
    /// width, so 0.5 on a 200-pixel bar shows 100 pixels.
    /// </summary>
    public float sp;
    public virtual void Awake() {
        // Starts disabled, so OnGUI and FixedUpdate do not run until another component enables
        // this one. OnEnable then restamps beforeTime. Resources.Load gives null for a missing
        // path, and a later draw of that texture would fail.
        enabled = false;
        leftArrow = Resources.Load("gui/stage/icon_left", typeof(Texture2D)) as Texture2D;
        rightArrow = Resources.Load("gui/stage/icon_right", typeof(Texture2D)) as Texture2D;
        enableDodgeButton = Resources.Load("gui/stage/icon_dodge2", typeof(Texture2D)) as Texture2D;
        disableDodgeButton = Resources.Load("gui/stage/icon_dodge", typeof(Texture2D)) as Texture2D;
        enableKickButton = Resources.Load("gui/stage/icon_kick2", typeof(Texture2D)) as Texture2D;
        disableKickButton = Resources.Load("gui/stage/icon_kick", typeof(Texture2D)) as Texture2D;
        enableShotButton = Resources.Load("gui/stage/icon_gun2", typeof(Texture2D)) as Texture2D;
        disableShotButton = Resources.Load("gui/stage/icon_gun", typeof(Texture2D)) as Texture2D;
        cautionLine = Resources.Load("gui/main_menu/CautionMenuImage/line", typeof(Texture2D)) as Texture2D;
        background = Resources.Load("store/image/buy_bg", typeof(Texture2D)) as Texture2D;
        comment = Resources.Load("tutorial/image/tutorial", typeof(Texture2D)) as Texture2D;
        yes = Resources.Load("gui/common/yes1", typeof(Texture2D)) as Texture2D;
        yesSelect = Resources.Load("gui/common/yes2", typeof(Texture2D)) as Texture2D;
        no = Resources.Load("gui/common/no1", typeof(Texture2D)) as Texture2D;
        noSelect = Resources.Load("gui/common/no2", typeof(Texture2D)) as Texture2D;
        commentTryAgain = Resources.Load("tutorial/image/try_again", typeof(Texture2D)) as Texture2D;
        commentRight = Resources.Load("tutorial/image/rightarrow", typeof(Texture2D)) as Texture2D;
        commentLeft = Resources.Load("tutorial/image/leftarrow", typeof(Texture2D)) as Texture2D;
        commentAutogun = Resources.Load("tutorial/image/autogun", typeof(Texture2D)) as Texture2D;
        commentShotgun = Resources.Load("tutorial/image/shotgun", typeof(Texture2D)) as Texture2D;
        commentDefence = Resources.Load("tutorial/image/defence", typeof(Texture2D)) as Texture2D;
        commentGood = Resources.Load("tutorial/image/good", typeof(Texture2D)) as Texture2D;
        commentDone = Resources.Load("tutorial/image/done", typeof(Texture2D)) as Texture2D;
        commentKick = Resources.Load("tutorial/image/kick", typeof(Texture2D)) as Texture2D;
        commentSomersault = Resources.Load("tutorial/image/somersault", typeof(Texture2D)) as Texture2D;
        commentDodge = Resources.Load("tutorial/image/dodge1", typeof(Texture2D)) as Texture2D;
        commentDodge2 = Resources.Load("tutorial/image/dodge2", typeof(Texture2D)) as Texture2D;
        bar_back = Resources.Load("gui/stage/icon_new_bar", typeof(Texture2D)) as Texture2D;
        bar_sp = Resources.Load("gui/stage/icon_new_sp1", typeof(Texture2D)) as Texture2D;
        commentSuperArt = Resources.Load("tutorial/image/superart", typeof(Texture2D)) as Texture2D;
        touch = Resources.Load("tutorial/image/touch", typeof(Texture2D)) as Texture2D;
        shake = Resources.Load("tutorial/image/shake", typeof(Texture2D)) as Texture2D;
        brightBar = Resources.Load("tutorial/image/brightbar", typeof(Texture2D)) as Texture2D;
        redArea = Resources.Load("tutorial/image/red_area", typeof(Texture2D)) as Texture2D;
        black = Resources.Load("gui/main_menu/image/black", typeof(Texture2D)) as Texture2D;
        bar_hp = Resources.Load("gui/stage/icon_new_hp", typeof(Texture2D)) as Texture2D;
        icon_pause = Resources.Load("gui/stage/icon_pause", typeof(Texture2D)) as Texture2D;
        cancelText = Resources.Load("tutorial/image/cancelTutorial", typeof(Texture2D)) as Texture2D;
        beforeTime = Time.timeSinceLevelLoad;
        // Needs the main camera to carry an AudioPoolManager. Every sound and the music fade go
        // through it.
        audioPool = Camera.mainCamera.GetComponent<AudioPoolManager>() as AudioPoolManager;
        touchAnimation = new Texture2D[4];
        touchAnimation[0] = Resources.Load("gui/stage/tooltip_touch_1", typeof(Texture2D)) as Texture2D;
        touchAnimation[1] = Resources.Load("gui/stage/tooltip_touch_2", typeof(Texture2D)) as Texture2D;
        touchAnimation[2] = Resources.Load("gui/stage/tooltip_touch_3", typeof(Texture2D)) as Texture2D;
        touchAnimation[3] = Resources.Load("gui/stage/tooltip_touch_4", typeof(Texture2D)) as Texture2D;
        shakeAnimation = new Texture2D[3];
        shakeAnimation[0] = Resources.Load("gui/stage/tooltip_shake_1", typeof(Texture2D)) as Texture2D;
        shakeAnimation[1] = Resources.Load("gui/stage/tooltip_shake_2", typeof(Texture2D)) as Texture2D;
        shakeAnimation[2] = Resources.Load("gui/stage/tooltip_shake_3", typeof(Texture2D)) as Texture2D;
        // Shows the first touch frame until FixedUpdate picks another.
        currentSuperArtAnimation = touchAnimation[0];
    }
    public virtual void OnEnable() {
        beforeTime = Time.timeSinceLevelLoad;
    }
    public virtual void FixedUpdate() {
        // Nothing animates until CycleTouchCaption has set isDisplayCaption. The shared clock and
        // index belong to whichever of the two states is active.
        if (isDisplayCaption) {
            if (UIStatus.DisplayShake == current) {
                // The shake loop shows frame 0 only on the very first step, while the clock is
                // still exactly 0.
                if (superArtClock == 0) currentSuperArtAnimation = shakeAnimation[0];
                if (superArtClock > 0.25) {
                    // Pre-increment then modulo 2. Starting from index 0, the frames go 1, 2, 1,
                    // 2, so frame 0 never comes back. This only stays within the three-frame array
                    // if the index is 0 or 1 when the state begins.
                    currentSuperArtAnimation = shakeAnimation[++superArtIndex];
                    superArtIndex %= 2;
                    superArtClock = 0;
                }
                superArtClock += 0.038f;
            }
            if (UIStatus.DisplayTouch == current) {
                if (superArtClock > 0.25) {
                    // Post-increment then modulo 4 cycles the touch frames 0, 1, 2, 3, 0 and so
                    // on. OnGUI resets the index to 0 while captions are off.
                    currentSuperArtAnimation = touchAnimation[superArtIndex++];
                    superArtIndex %= 4;
                    superArtClock = 0;
                }
                superArtClock += 0.038f;
            }
        }
    }
    public virtual void OnGUI() {
        TutorialUserInterface self = this;
        // The refresh must come before the switch. The caption states compare nowTime with
        // goodTime or beforeTime.
        nowTime = Time.timeSinceLevelLoad;
        // Debug-style overlay showing the touchRect strip.
        if (isDisplayTouchArea) GUI.DrawTexture(touchRect, redArea);
        // The arrows are anchored to the real screen bottom through Screen.height, while the other
        // buttons use fixed layout coordinates.
        self.DisplayArrow(self.isLeft, new Rect(15, Screen.height - 65, 57, 54), leftArrow);
        self.DisplayArrow(self.isRight, new Rect(15 + 95, Screen.height - 65, 57, 54), rightArrow);
        GUI.Box(new Rect(SHOT_X, SHOT_Y, 75, 75), !isShot ? disableShotButton : enableShotButton, GUIStyle.none);
        GUI.Box(new Rect(KICK_X, KICK_Y, 75, 75), !isKick ? disableKickButton : enableKickButton, GUIStyle.none);
        GUI.Box(new Rect(DODGE_X, DODGE_Y, 50, 50), !isDodge ? disableDodgeButton : enableDodgeButton, GUIStyle.none);
        // Mouse position in GUI coordinates. The prompt windows hit-test it against their yes and
        // no rectangles.
        var mouse = Event.current.mousePosition;
        GUI.DrawTexture(new Rect(457, 3, icon_pause.width, icon_pause.height), icon_pause);
        // Invisible 50x50 button over the pause icon. A press is ignored while IsInputPause is
        // false, which is while a prompt window is open or animating, so pause cannot reopen its
        // own window.
        if (GUI.Button(new Rect(430, 3, 50, 50), string.Empty, GUIStyle.none) && IsInputPause()) {
            // Saves the state and time scale for a possible resume, then freezes the game with
            // timeScale 0. Because of the freeze, the quit window times itself with DateTime.Now.
            beforeEvent = current;
            beforeTime = nowTime;
            current = UIStatus.DisplayOnQuit;
            beforeDate = DateTime.Now;
            beforeTimeScale = Time.timeScale;
            Time.timeScale = 0;
            audioPool.PlayFxM("open");
        }
        float span, delta, width, height, x, y;
        switch (current) {
            // Black fade-in over one second: at 0.25 s the overlay alpha is 0.75. After that the
            // start prompt begins opening, timed from the same moment.
            case UIStatus.FadeIn:
                span = nowTime - beforeTime;
                if (span >= 1) {
                    current = UIStatus.DisplayOnQuestion;
                    beforeTime = nowTime;
                }
                else {
                    fFadeIn = 1 - span;
                }
                break;
            case UIStatus.DisplayOnQuit:
                // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds, and the
                // factor 2.5 speeds the animation up: span 0.5 is 0.2 real seconds. Up to 0.5 a
                // thin line shows; from 0.5 to 1.0 a box grows toward the window. At span 0.75,
                // delta is 0.5, so x is 86.5 and y is 118.
                span = (DateTime.Now - beforeDate).Ticks / 10000000.0f * 2.5f;
                if (span < 0.5f) {
                    GUI.DrawTexture(new Rect(100, 144, 290, cautionLine.height), cautionLine);
                }
                else {
                    if (span < 1.0f) {
                        delta = (span - 0.5f) * 2;
                        x = Mathf.Lerp(100, 73, delta);
                        y = Mathf.Lerp(144, 92, delta);
                        width = Mathf.Lerp(290, background.width, delta);
                        height = Mathf.Lerp(cautionLine.height, background.height, delta);
                        GUI.Box(new Rect(x, y, width, height), string.Empty);
                    }
                    else {
                        // A short hold at full size using the line texture, before the window
                        // content appears at span 1.2, which is 0.48 real seconds.
                        if (span < 1.2f) {
                            GUI.DrawTexture(new Rect(73, 92, background.width, background.height), cautionLine);
                        }
                        else {
                            current = UIStatus.DisplayQuit;
                        }
                    }
                }
                break;
            case UIStatus.DisplayQuit:
                // Quit prompt. Each hit area is 20 pixels larger than its button image, and the
                // image is drawn 10 pixels in, so it sits in the middle.
                GUI.DrawTexture(new Rect(73, 92, background.width, background.height), background);
                GUI.DrawTexture(new Rect(112, shotgunY, cancelText.width, cancelText.height), cancelText);
                if (new Rect(183, 172, yes.width + 20, yes.height + 20).Contains(mouse)) {
                    GUI.DrawTexture(new Rect(193, 182, yes.width, yes.height), yesSelect);
                    // Acts on mouse-button release rather than press. Yes means leave the
                    // tutorial, so isPlayTutorial is set to false.
                    if (Input.GetMouseButtonUp(0)) {
                        current = UIStatus.DisplayOffQuit;
                        beforeTime = nowTime;
                        isPlayTutorial = false;
                        beforeDate = DateTime.Now;
                        audioPool.PlayFxM("click");
                    }
                }
                else {
                    GUI.DrawTexture(new Rect(193, 182, yes.width, yes.height), yes);
                }
                if (new Rect(258, 172, no.width + 20, no.height + 20).Contains(mouse)) {
                    GUI.DrawTexture(new Rect(268, 182, no.width, no.height), noSelect);
                    // No means stay. beforeDate restarts the wall clock for the closing animation.
                    if (Input.GetMouseButtonUp(0)) {
                        current = UIStatus.DisplayOffQuit;
                        beforeTime = nowTime;
                        isPlayTutorial = true;
                        beforeDate = DateTime.Now;
                        audioPool.PlayFxM("click");
                    }
                }
                else {
                    GUI.DrawTexture(new Rect(268, 182, no.width, no.height), no);
                }
                break;
            case UIStatus.DisplayOffQuit:
                // Closing animation. For span 0.2 to 0.5, delta is negative, and Mathf.Lerp clamps
                // it to 0, so the box stays full size. It then shrinks, reaching the line size at
                // span about 0.83, and holds until 1.2.
                span = (DateTime.Now - beforeDate).Ticks / 10000000.0f * 2.5f;
                if (span < 0.2f) {
                    GUI.DrawTexture(new Rect(73, 92, background.width, background.height), cautionLine);
                }
                else {
                    if (span < 1.0f) {
                        delta = (span - 0.5f) * 3;
                        x = Mathf.Lerp(73, 100, delta);
                        y = Mathf.Lerp(92, 144, delta);
                        width = Mathf.Lerp(background.width, 290, delta);
                        height = Mathf.Lerp(background.height, cautionLine.height, delta);
                        GUI.Box(new Rect(x, y, width, height), string.Empty);
                    }
                    else {
                        if (span < 1.2f) {
                            GUI.DrawTexture(new Rect(100, 144, 290, cautionLine.height), cautionLine);
                        }
                        else {
                            // Resume: goes back to the saved state whichever branch is taken,
                            // restarts beforeTime and restores the saved time scale.
                            if (isPlayTutorial) {
                                if (beforeEvent == UIStatus.DisplayOffGood || beforeEvent == UIStatus.DisplayGood) current = beforeEvent;
                                else current = beforeEvent;
                                beforeTime = nowTime;
                                Time.timeScale = beforeTimeScale;
                            }
                            else {
                                // Leave: fades the audio and switches to FadeOption. That state
                                // uses wall-clock time because timeScale is still 0 here.
                                audioPool.FadeOut(1);
                                beforeTime = nowTime;
                                goodTime = nowTime;
                                current = UIStatus.FadeOption;
                                fadeDateTime = DateTime.Now;
                                audioPool.StopFX();
                            }
                        }
                    }
                }
                break;
            // Start prompt opening. It uses the same shape and thresholds as the quit window, but
            // measures scaled time from beforeTime instead of the wall clock.
            case UIStatus.DisplayOnQuestion:
                span = nowTime - beforeTime;
                if (span < 0.5f) {
                    if (!isOpenWindow) {
                        audioPool.PlayFxM("open");
                        isOpenWindow = true;
                    }
                    GUI.DrawTexture(new Rect(100, 144, 290, cautionLine.height), cautionLine);
                }
                else {
                    if (span < 1.0f) {
                        delta = (span - 0.5f) * 2;
                        x = Mathf.Lerp(100, 73, delta);
                        y = Mathf.Lerp(144, 92, delta);
                        width = Mathf.Lerp(290, background.width, delta);
                        height = Mathf.Lerp(cautionLine.height, background.height, delta);
                        GUI.Box(new Rect(x, y, width, height), string.Empty);
                    }
                    else {
                        if (span < 1.2f) {
                            GUI.DrawTexture(new Rect(73, 92, background.width, background.height), cautionLine);
                        }
                        else {
                            current = UIStatus.DisplayQuestion;
                        }
                    }
                }
                break;
            case UIStatus.DisplayQuestion:
                GUI.DrawTexture(new Rect(73, 92, background.width, background.height), background);
                GUI.DrawTexture(new Rect(112, shotgunY, comment.width, comment.height), comment);
                // Yes starts the tutorial and No skips it. Both restamp beforeTime directly from
                // Time.timeSinceLevelLoad for the closing animation.
                if (new Rect(183, 172, yes.width + 20, yes.height + 20).Contains(mouse)) {
                    GUI.DrawTexture(new Rect(193, 182, yes.width, yes.height), yesSelect);
                    if (Input.GetMouseButtonUp(0)) {
                        current = UIStatus.DisplayOffQuestion;
                        beforeTime = Time.timeSinceLevelLoad;
                        isPlayTutorial = true;
                        audioPool.PlayFxM("click");
                    }
                }
                else {
                    GUI.DrawTexture(new Rect(193, 182, yes.width, yes.height), yes);
                }
                if (new Rect(258, 172, no.width + 20, no.height + 20).Contains(mouse)) {
                    GUI.DrawTexture(new Rect(268, 182, no.width, no.height), noSelect);
                    if (Input.GetMouseButtonUp(0)) {
                        current = UIStatus.DisplayOffQuestion;
                        beforeTime = Time.timeSinceLevelLoad;
                        isPlayTutorial = false;
                        audioPool.PlayFxM("click");
                    }
                }
                else {
                    GUI.DrawTexture(new Rect(268, 182, no.width, no.height), no);
                }
                break;
            case UIStatus.DisplayOffQuestion:
                // Same closing shape as the quit window. Delta is clamped to 0 until span 0.5 and
                // reaches 1 near 0.83.
                span = nowTime - beforeTime;
                if (span < 0.2f) {
                    GUI.DrawTexture(new Rect(73, 92, background.width, background.height), cautionLine);
                }
                else {
                    if (span < 1.0f) {
                        delta = (span - 0.5f) * 3;
                        x = Mathf.Lerp(73, 100, delta);
                        y = Mathf.Lerp(92, 144, delta);
                        width = Mathf.Lerp(background.width, 290, delta);
                        height = Mathf.Lerp(background.height, cautionLine.height, delta);
                        GUI.Box(new Rect(x, y, width, height), string.Empty);
                    }
                    else {
                        if (span < 1.2f) {
                            GUI.DrawTexture(new Rect(100, 144, 290, cautionLine.height), cautionLine);
                        }
                        else {
                            // InputWait has no case in this switch, so only the HUD is drawn until
                            // other code moves the state on. Skipping goes to Fade, which is timed
                            // from goodTime.
                            if (isPlayTutorial) current = UIStatus.InputWait;
                            else {
                                audioPool.FadeOut(1);
                                beforeTime = nowTime;
                                goodTime = nowTime;
                                current = UIStatus.Fade;
                            }
                        }
                    }
                }
                break;
            // The plain caption states draw their texture every frame, with no timing, until other
            // code changes `current`.
            case UIStatus.DisplayLeftArrow:
                GUI.DrawTexture(new Rect(50, 209, commentLeft.width, commentLeft.height), commentLeft);
                break;
            case UIStatus.DisplayGood:
                // Pop-in: a 1-pixel line for 0.05 s. From 0.05 to 0.3 s a box grows with delta
                // equal to span times 3 plus 0.1, so span 0.1 gives 0.4 and span 0.3 gives 1.0. It
                // then holds the line texture at full size until 0.5 s. The x values centre on
                // 240, half the 480 layout width.
                span = nowTime - goodTime;
                if (span < 0.05f) {
                    GUI.DrawTexture(new Rect(250 - commentGood.width / 2, 160 + dh, commentGood.width - 20, 1), cautionLine);
                }
                else {
                    if (span < 0.3f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(250 - commentGood.width / 2, 240 - commentGood.width / 2, delta);
                        y = Mathf.Lerp(160, 160 - commentGood.height / 2, delta);
                        width = Mathf.Lerp(commentGood.width - 20, commentGood.width, delta);
                        height = Mathf.Lerp(1, commentGood.height, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.5f) {
                            GUI.DrawTexture(new Rect(240 - commentGood.width / 2, 160 - commentGood.height / 2 + dh, commentGood.width, commentGood.height), cautionLine);
                        }
                        else {
                            GUI.DrawTexture(new Rect(240 - commentGood.width / 2, 160 - commentGood.height / 2 + dh, commentGood.width, commentGood.height), commentGood);
                            // After 2 seconds the caption starts closing. goodTime is reset so the
                            // pop-out is timed from now.
                            if (span > 2) {
                                current = UIStatus.DisplayOffGood;
                                goodTime = nowTime;
                            }
                        }
                    }
                }
                break;
            case UIStatus.DisplayTryAgain:
                // Same pop-in timing as DisplayGood, using the try-again texture.
                span = nowTime - goodTime;
                if (span < 0.05f) {
                    GUI.DrawTexture(new Rect(250 - commentTryAgain.width / 2, 160 + dh, commentTryAgain.width - 20, 1), cautionLine);
                }
                else {
                    if (span < 0.3f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(250 - commentTryAgain.width / 2, 240 - commentTryAgain.width / 2, delta);
                        y = Mathf.Lerp(160, 160 - commentTryAgain.height / 2, delta);
                        width = Mathf.Lerp(commentTryAgain.width - 20, commentTryAgain.width, delta);
                        height = Mathf.Lerp(1, commentTryAgain.height, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.5f) {
                            GUI.DrawTexture(new Rect(240 - commentTryAgain.width / 2, 160 - commentTryAgain.height / 2 + dh, commentTryAgain.width, commentTryAgain.height), cautionLine);
                        }
                        else {
                            GUI.DrawTexture(new Rect(240 - commentTryAgain.width / 2, 160 - commentTryAgain.height / 2 + dh, commentTryAgain.width, commentTryAgain.height), commentTryAgain);
                            if (span > 2) {
                                current = UIStatus.DisplayOffTryAgain;
                                goodTime = nowTime;
                            }
                        }
                    }
                }
                break;
            case UIStatus.DisplayOffTryAgain:
                // Pop-out: at span 0.2, delta is already 0.7, so the box appears mostly shrunk; it
                // clamps at 1 from span 0.3. After 0.7 s the state goes back to `before`.
                span = nowTime - goodTime;
                if (span < 0.2f) {
                    GUI.DrawTexture(new Rect(240 - commentTryAgain.width / 2, 160 - commentTryAgain.height / 2 + dh, commentTryAgain.width, commentTryAgain.height), cautionLine);
                }
                else {
                    if (span < 0.5f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(240 - commentTryAgain.width / 2, 250 - commentTryAgain.width / 2, delta);
                        y = Mathf.Lerp(160 - commentTryAgain.height / 2, 160, delta);
                        width = Mathf.Lerp(commentTryAgain.width, commentTryAgain.width - 20, delta);
                        height = Mathf.Lerp(commentTryAgain.height, 1, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.7f) {
                            GUI.DrawTexture(new Rect(250 - commentGood.width / 2, 160 + dh, commentGood.width - 20, 1), cautionLine);
                        }
                        else {
                            current = before;
                        }
                    }
                }
                break;
            case UIStatus.DisplayOffGood:
                // Same pop-out as try-again, but it ends in InputWait.
                span = nowTime - goodTime;
                if (span < 0.2f) {
                    GUI.DrawTexture(new Rect(240 - commentGood.width / 2, 160 - commentGood.height / 2 + dh, commentGood.width, commentGood.height), cautionLine);
                }
                else {
                    if (span < 0.5f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(240 - commentGood.width / 2, 250 - commentGood.width / 2, delta);
                        y = Mathf.Lerp(160 - commentGood.height / 2, 160, delta);
                        width = Mathf.Lerp(commentGood.width, commentGood.width - 20, delta);
                        height = Mathf.Lerp(commentGood.height, 1, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.7f) {
                            GUI.DrawTexture(new Rect(250 - commentGood.width / 2, 160 + dh, commentGood.width - 20, 1), cautionLine);
                        }
                        else {
                            current = UIStatus.InputWait;
                        }
                    }
                }
                break;
            case UIStatus.DisplayRightArrow:
                GUI.DrawTexture(new Rect(148, 209, commentRight.width, commentRight.height), commentRight);
                break;
            case UIStatus.DisplayAutogunComment:
                GUI.DrawTexture(new Rect(autogunX, autogunY, commentAutogun.width, commentAutogun.height), commentAutogun);
                break;
            case UIStatus.DisplayShotgunComment:
                GUI.DrawTexture(new Rect(shotgunX, shotgunY, commentShotgun.width, commentShotgun.height), commentShotgun);
                break;
            case UIStatus.DisplayDefenceComment:
                GUI.DrawTexture(new Rect(240 - commentDefence.width / 2, 160 - commentDefence.height / 2 + dh, commentDefence.width, commentDefence.height), commentDefence);
                break;
            case UIStatus.DisplayKickComment:
                GUI.DrawTexture(new Rect(kickX, kickY, commentKick.width, commentKick.height), commentKick);
                break;
            case UIStatus.DisplaySomersaultComment:
                GUI.DrawTexture(new Rect(saultX, saultY, commentSomersault.width, commentSomersault.height), commentSomersault);
                break;
            case UIStatus.DisplayDodgeComment:
                GUI.DrawTexture(new Rect(dodgeX, dodgeY, commentDodge.width, commentDodge.height), commentDodge);
                break;
            case UIStatus.DisplayTwoDodgeComment:
                GUI.DrawTexture(new Rect(twoDodgeX, twoDodgeY, commentDodge2.width, commentDodge2.height), commentDodge2);
                break;
            case UIStatus.DisplayTouch:
                // Shows the super-art hint while the touch area is shown, and the current
                // animation frame centred on the real screen.
                if (isDisplayTouchArea) GUI.DrawTexture(new Rect(14, 24, commentSuperArt.width, commentSuperArt.height), commentSuperArt);
                if (isDisplayCaption) GUI.DrawTexture(new Rect((Screen.width - currentSuperArtAnimation.width)/2, (Screen.height - currentSuperArtAnimation.height)/2, currentSuperArtAnimation.width, currentSuperArtAnimation.height), currentSuperArtAnimation);
                else superArtIndex = 0;
                break;
            case UIStatus.DisplayShake:
                if (isDisplayCaption) GUI.DrawTexture(new Rect((Screen.width - currentSuperArtAnimation.width)/2, (Screen.height - currentSuperArtAnimation.height)/2, currentSuperArtAnimation.width, currentSuperArtAnimation.height), currentSuperArtAnimation);
                break;
            case UIStatus.DisplayComplete:
                // Same pop-in timing as DisplayGood with the done texture. After 2 seconds it
                // moves to DisplayOffComplete.
                span = nowTime - goodTime;
                if (span < 0.05f) {
                    GUI.DrawTexture(new Rect(250 - commentDone.width / 2, 160 + dh, commentDone.width - 20, 1), cautionLine);
                }
                else {
                    if (span < 0.3f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(250 - commentDone.width / 2, 240 - commentDone.width / 2, delta);
                        y = Mathf.Lerp(160, 160 - commentDone.height / 2, delta);
                        width = Mathf.Lerp(commentDone.width - 20, commentDone.width, delta);
                        height = Mathf.Lerp(1, commentDone.height, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.5f) {
                            GUI.DrawTexture(new Rect(240 - commentDone.width / 2, 160 - commentDone.height / 2 + dh, commentDone.width, commentGood.height), cautionLine);
                        }
                        else {
                            GUI.DrawTexture(new Rect(240 - commentDone.width / 2, 160 - commentDone.height / 2 + dh, commentDone.width, commentDone.height), commentDone);
                            if (span > 2) {
                                current = UIStatus.DisplayOffComplete;
                                goodTime = nowTime;
                            }
                        }
                    }
                }
                break;
            case UIStatus.DisplayOffComplete:
                // After the pop-out it starts the final fade to black and fades the audio.
                // goodTime is restamped because Fade measures from it.
                span = nowTime - goodTime;
                if (span < 0.2f) {
                    GUI.DrawTexture(new Rect(240 - commentGood.width / 2, 160 - commentGood.height / 2 + dh, commentGood.width, commentGood.height), cautionLine);
                }
                else {
                    if (span < 0.5f) {
                        delta = span * 3 + 0.1f;
                        x = Mathf.Lerp(240 - commentGood.width / 2, 250 - commentGood.width / 2, delta);
                        y = Mathf.Lerp(160 - commentGood.height / 2, 160, delta);
                        width = Mathf.Lerp(commentGood.width, commentGood.width - 20, delta);
                        height = Mathf.Lerp(commentGood.height, 1, delta);
                        GUI.Box(new Rect(x, y + dh, width, height), string.Empty);
                    }
                    else {
                        if (span < 0.7f) {
                            GUI.DrawTexture(new Rect(250 - commentGood.width / 2, 160 + dh, commentGood.width - 20, 1), cautionLine);
                        }
                        else {
                            goodTime = Time.timeSinceLevelLoad;
                            current = UIStatus.Fade;
                            audioPool.FadeOut(1);
                        }
                    }
                }
                break;
        }
        // The HUD bars are drawn after the switch, so they appear over any caption or window. The
        // HP texture is drawn at full width and is not scaled.
        GUI.DrawTexture(new Rect(2, 3, bar_back.width, bar_back.height), bar_back);
        GUI.DrawTexture(new Rect(2, 3, bar_back.width, bar_back.height), bar_hp);
        // The outer group places the SP bar. The inner group clips the SP texture to sp times its
        // width, so sp 0.25 shows the left quarter. The bright overlay is clipped the same way.
        GUI.BeginGroup(new Rect(2, 12, bar_back.width, bar_back.height));
        GUI.DrawTexture(new Rect(0, 0, bar_back.width, bar_back.height), bar_back);
        GUI.BeginGroup(new Rect(0, 0, sp * bar_sp.width, bar_sp.height));
        GUI.DrawTexture(new Rect(0, 0, bar_sp.width, bar_sp.height), bar_sp);
        if (isBrightSP) GUI.DrawTexture(new Rect(0, 0, bar_sp.width, bar_sp.height), brightBar);
        GUI.EndGroup();
        GUI.EndGroup();
        if (current == UIStatus.Fade) {
            // Scaled-time fade: GUI.color alpha rises from 0 to 1 over one second, then every
            // later frame calls CallLoadLevel until the scene changes. Alpha is set back to 1
            // afterward so later draws are not left transparent.
            span = nowTime - goodTime;
            if (span <= 1) {
                Color col = GUI.color;
                col.a = span;
                GUI.color = col;
            }
            else CallLoadLevel();
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black);
            float alpha = 1;
            Color col2 = GUI.color;
            col2.a = alpha;
            GUI.color = col2;
        }
        if (current == UIStatus.FadeOption) {
            // Wall-clock fade at 2.5 times speed, reaching full black after 0.4 real seconds. The
            // background volume falls in step as 1 minus span.
            span = (DateTime.Now - fadeDateTime).Ticks / 10000000.0f * 2.5f;
            print(span);
            if (span <= 1) {
                print(span);
                float alpha = span;
                Color col = GUI.color;
                col.a = alpha;
                GUI.color = col;
                audioPool.SetBackgroundVolume(1 - span);
            }
            else CallLoadLevel();
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black);
            float alpha2 = 1;
            Color col2 = GUI.color;
            col2.a = alpha2;
            GUI.color = col2;
        }
        // Draws the black overlay at alpha fFadeIn and then puts the previous GUI alpha back.
        if (fFadeIn != 0) {
            float alpha = GUI.color.a;
            float alpha2 = fFadeIn;
            Color col2 = GUI.color;
            col2.a = alpha2;
            GUI.color = col2;
            print(GUI.color.a);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black);
            Color col = GUI.color;
            col.a = alpha;
            GUI.color = col;
        }
    }
    /// <summary>
    /// Returns false in the six states where a start or quit prompt is opening, shown or closing,
    /// and true in every other state.
    /// </summary>
    public virtual bool IsInputPause() {
        switch (current) {
            case UIStatus.DisplayQuit: case UIStatus.DisplayOnQuestion: case UIStatus.DisplayOnQuit: case UIStatus.DisplayOffQuestion: case UIStatus.DisplayQuestion: case UIStatus.DisplayOffQuit:
                return false;
            default:
                return true;
        }
    }
    /// <summary>
    /// Draws a black full-layout cover, forces a garbage collection, stores 1 under TutorialCheck,
    /// and flushes before loading scene index 5. The fade states call it on each OnGUI pass until
    /// the load takes effect.
    /// </summary>
    public virtual void CallLoadLevel() {
        GUI.DrawTexture(new Rect(0, 0, TutorialUserInterface.SCREEN_WIDTH, TutorialUserInterface.SCREEN_HEIGHT), black);
        GC.Collect();
        BinaryPref.SetInt("TutorialCheck", 1);
        BinaryPref.Flush();
        Application.LoadLevel(5);
    }
    /// <summary>
    /// Starts the touch and shake caption animations. Nothing in this class turns them off.
    /// </summary>
    public virtual void CycleTouchCaption() {
        isDisplayCaption = true;
    }
    /// <summary>
    /// Flips the bright overlay on the SP bar, so two calls restore the original look.
    /// </summary>
    public virtual void BrightSPBar() {
        isBrightSP = !isBrightSP;
    }
    /// <summary>
    /// Tints one arrow by its enabled flag and then restores the previous GUI.color, so later draws
    /// are not tinted.
    /// </summary>
    private void DisplayArrow(bool isEnabled, Rect rect, Texture2D texture) {
        Color color = GUI.color;
        GUI.color = !isEnabled ? disableColor : enableColor;
        GUI.Box(rect, texture, GUIStyle.none);
        GUI.color = color;
    }
}
