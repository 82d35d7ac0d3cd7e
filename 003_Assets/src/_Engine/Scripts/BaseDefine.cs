/*
 * Declares the game's shared enumerations for screens, game modes, enemy kinds and behaviour
 * events, popup and tutorial UI states, sound picks and purchase status. No type here holds logic.
 * Each is an int-backed enum, so a member's value is its zero-based position unless set
 * explicitly, and an unassigned field holds the first member.
 */
using UnityEngine;

/// <summary>
/// The nine members run row by row through a 3×3 grid, so value = row × 3 + column; Center is 1 × 3
/// + 1 = 4.
/// </summary>
public enum Anchor
{
	TopLeft,	TopCenter,	TopRight,
	CenterLeft,	Center,		CenterRight,
	BottomLeft,	BottomCenter,BottomRighgt
}
public enum BackSound
{ s0, s1,n }
public enum BulletType
{ ShotGun, AutoGun }
public enum CPIState
{
	None, Init, CPIOpen,Resume,Ready,Receive,Wait, ShowPop, ActivePop, Ending,End
}

public enum CPIViewState
{
	None, ShowOffer, ActiveCPIView, Ending, End
}

/// <summary>
/// Values follow declaration order: normalBoss is 8, Boss1 is 9 and Boss10 is 18.
/// </summary>
public enum ENEMYTYPE
{
	normalType, Dog, Bomb, Wall, Bird, NormalGun, NormalShield, Elite, normalBoss, 
	Boss1,  Boss2,  Boss3,  Boss4,  Boss5,
	Boss6,  Boss7,  Boss8, Boss9,
	Boss10
}

public enum EffectType
{
	slow_ts0,slow_ts2,slow_x,sbr,sbu,slow_ts25,b,dp,slow_t3,slow_t1,slow_t5
}

public enum EnemyEvent
{
	Idle,
	Walk,
	Defence,
	DefenceWait,
	BreachDefence,
	Dead,
	DeadEnd
	
}
public enum Fade
{ In, Out }


public enum GAMEINDEX
{
	/// <summary>
	/// The explicit 0 numbers the rest in order, so stage is 4 and cpiView is 11.
	/// </summary>
	ralratia = 0,
	logo,
	mainmenu	,
	story		,
	stage,		
	gamestart	,
	store,
	tutorialMain,
	tutorialBlood,
	tutorialPanel,
	infinityMode,
	cpiView
}
public enum GameMode
{
	None, Normal, Hard, Hell, Back
}
// INAPP_ERROR is declared once, in 002 Assets/Scripts/Common/Connection.cs
public enum InAppPurchaseStatus
{
	OK,
	MAX,
	ISTOBUY,
	DISCONNECTED,
	CONNECTED,
	NONE,
	QUESTION

}
public enum InfStep
{
	None, Init, Load, Ready, Play, End, Result
}

public enum InfoUIType
{
	None, Info, Manual, Skill
}
public enum MAINMENU
{
	main, option, other
}
public enum MaxGoldPopState
{
	None, Init, ShowPop, ActivePop, Ending, End
}

/// <summary>
/// Profile, not None, is value 0 and therefore the default.
/// </summary>
public enum MenuStatus
{
	Profile, None, Option
}
public enum OptionViewStatus
{
	Normal,Language,Manual
}

public enum PlusPopState
{
	None, Init, ShowPop, ActivePop, Ending, End
}
public enum ResolutionPort
{
	Letina, Default,IPad,NewIPad}
public enum SoundEffectType
{
	s0,s1,n
}
public enum StateEnum
{
	PlusPopup,GiftPopup,CPIPopup,MaxPopup}
public enum StoryMentType
{
	None, Text, Image }
public enum StoryStatus
{
	isFadeIn, isFadeOut, DisplayStory, LeftMove, RightMove, SKip
}
public enum UIStatus
{
	DisplayOnQuestion,
	DisplayQuestion,
	DisplayOffQuestion,
	DisplayGood,
	DisplayOffGood,
	DisplayTryAgain,
	DisplayOffTryAgain,
	DisplayGoodComplete,
	DisplayLeftArrow,
	DisplayRightArrow,
	DisplayAutogunComment,
	DisplayShotgunComment,
	DisplayDefenceComment,
	DisplayKickComment,
	DisplaySomersaultComment,
	DisplayDodgeComment,
	DisplayTwoDodgeComment,
	DisplayTouch,
	DisplayShake,
	DisplayQuit,
	DisplayOnQuit,
	DisplayOffQuit,
	DisplayComplete,
	DisplayOffComplete,
	InputWait,
	Idle,
	Fade,
	FadeIn,
	FadeOption
}
