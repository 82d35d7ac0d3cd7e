/*
 * Fills the in-game pause-menu and tutorial strings once in Awake, using the language name stored
 * under the "Language" player preference. Each branch assigns the same slots, so an index has the
 * same meaning in every language. Three pause prompts, ten tutorial lines and four enemy
 * descriptions are filled, along with one notice heading. Other scripts read the public fields
 * afterwards. If the stored value matches none of the three names, the pause and enemy arrays keep
 * null entries and the tutorial array keeps whatever value it already had.
 */
using UnityEngine;
using System;

[Serializable]
public class Localizing_GameUI : MonoBehaviour {
	/// <summary>
	/// Three prompts: back to main menu, retry the stage, and back to stage selection.
	/// </summary>
	public string[] Now_PauseMenu;
	/// <summary>
	/// Ten tutorial captions, one per tutorial step; index 9 is the prompt to start the game.
	/// </summary>
	public string[] Now_Tutorial_Comment;
	/// <summary>
	/// Four enemy descriptions: dog, bird, shield and bomb zombies, in that order.
	/// </summary>
	public string[] Now_Tutorial_EmenyComment;
	/// <summary>
	/// Heading shown above the enemy descriptions.
	/// </summary>
	public string Now_Tutorial_Notice;
	
	// Use this for initialization
	public virtual void Awake () {
		// Allocated before the language check, so these two arrays exist even when no branch
		// matches.
		Now_PauseMenu = new string[3];
		Now_Tutorial_EmenyComment = new string[4];
		
		// Returns an empty string when the key was never saved, and then no branch below runs.
		string mylanguage = PlayerPrefs.GetString("Language");
		
		// Comparison is exact and case-sensitive, so a value such as "English" falls through every
		// branch.
		if( mylanguage == "english" )
		{
			Now_PauseMenu[0] = "Return to the main menu, please?";
			Now_PauseMenu[1] = "Would you like to run again stage?";
			Now_PauseMenu[2] = "Would you like to return to\n\nthe stage selection menu?";
			
			// The tutorial array is created inside each branch instead of alongside the other two.
			Now_Tutorial_Comment = new string[10];
			Now_Tutorial_Comment[0] = "Move in \n\nto the direction of the arrow.";
			Now_Tutorial_Comment[1] = "Pressing the button\n\nwill launch a punch or kick attack.";
			Now_Tutorial_Comment[2] = "Pressing the button\n\nwill fire the pistol.";
			Now_Tutorial_Comment[3] = "Press two times at the point\n\n you want to avoid.";
			Now_Tutorial_Comment[4] = "Fire the shotgun to deactivate the attack.\n\nAfter use, there is idling for reuse.";
			Now_Tutorial_Comment[5] = "Machine gun attack fires through\n\n many enemies. After use,\n\n  there is idling for reuse.";
			Now_Tutorial_Comment[6] = "The gauge increases\n\nevery time the enemy takes damage.\n\nYou can initiate \n\na special attack when the gauge is full.";
			Now_Tutorial_Comment[7] = "Drag in the desired direction \n\nand use for a special attack.\n\n↑ : Special Attack A (Full attack)\n\n← → : Special Attack B (Converging attack)";			
			Now_Tutorial_Comment[8] = "This item <Add Life> and <Add Time>.\n\nThe item can be mounted automatically \n\nwhen purchased from the store\n\n and used automatically in the game.";
			Now_Tutorial_Comment[9] = "To begin the game by pressing.";
			
			
			// Leading blank lines on some entries shift their text down inside the caption area.
			Now_Tutorial_EmenyComment[0] = "Zombie Dog\n\n\nDamage can be inflicted only by\n\n \"melee attack (punch, kick)\"\n\n and  \"a special attack\".";			
			Now_Tutorial_EmenyComment[1] = "\n\nZombie Bird\n\n\nDamage can be inflicted only\n\n bylong-distance attack\n\n(gun, shotgun, machine gun)\n\n and a special attack.";
			Now_Tutorial_EmenyComment[2] = "Shield Zombie\n\n\nEnemy's guard\n\n can be deactivated by \"shotgun\".";
			Now_Tutorial_EmenyComment[3] = "\n\nBomb Zombie\n\nZombies attempt a suicide\n\n bomb attack upon death.\n\n Attack and eliminate\n\n from a long distance.";
			
			Now_Tutorial_Notice = "WARNING";
			
		}		
		
		else if( mylanguage == "japanese" )
		{
						
			Now_PauseMenu[0] = "Return to the main menu, please?";
			Now_PauseMenu[1] = "Would you like to run again stage?";
			Now_PauseMenu[2] = "Would you like to return to\n\nthe stage selection menu?";
			
			Now_Tutorial_Comment = new string[10];
			Now_Tutorial_Comment[0] = "Move in \n\nto the direction of the arrow.";
			Now_Tutorial_Comment[1] = "Pressing the button\n\nwill launch a punch or kick attack.";
			Now_Tutorial_Comment[2] = "Pressing the button\n\nwill fire the pistol.";
			Now_Tutorial_Comment[3] = "Press two times at the point\n\n you want to avoid.";
			Now_Tutorial_Comment[4] = "Fire the shotgun to deactivate the attack.\n\nAfter use, there is idling for reuse.";
			Now_Tutorial_Comment[5] = "Machine gun attack fires through\n\n many enemies. After use,\n\n  there is idling for reuse.";
			Now_Tutorial_Comment[6] = "The gauge increases\n\nevery time the enemy takes damage.\n\nYou can initiate \n\na special attack when the gauge is full.";
			Now_Tutorial_Comment[7] = "Drag in the desired direction \n\nand use for a special attack.\n\n↑ : Special Attack A (Full attack)\n\n← → : Special Attack B (Converging attack)";			
			Now_Tutorial_Comment[8] = "This item <Add Life> and <Add Time>.\n\nThe item can be mounted automatically \n\nwhen purchased from the store\n\n and used automatically in the game.";
			
			Now_Tutorial_Comment[9] = "画面とタッチするとゲームが開始されます。";
			
			Now_Tutorial_EmenyComment[0] = "Zombie Dog\n\n\nDamage can be inflicted only by\n\n \"melee attack (punch, kick)\"\n\n and  \"a special attack\".";			
			Now_Tutorial_EmenyComment[1] = "\n\nZombie Bird\n\n\nDamage can be inflicted only\n\n bylong-distance attack\n\n(gun, shotgun, machine gun)\n\n and a special attack.";
			Now_Tutorial_EmenyComment[2] = "Shield Zombie\n\n\nEnemy's guard\n\n can be deactivated by \"shotgun\".";
			Now_Tutorial_EmenyComment[3] = "\n\nBomb Zombie\n\nZombies attempt a suicide\n\n bomb attack upon death.\n\n Attack and eliminate\n\n from a long distance.";
			
			Now_Tutorial_Notice = "WARNING";
		}
		
		else if( mylanguage == "korean") 
		{
			// Korean prompts fill the same three slots in the same order as the English ones.
			Now_PauseMenu[0] = "메인 메뉴로 돌아겠습니까?";
			Now_PauseMenu[1] = "스테이지를 재도전 하시겠습니까?";
			Now_PauseMenu[2] = "스테이지 선택 메뉴로 돌아겠습니까?";
			
			
			Now_Tutorial_Comment = new string[10];
			Now_Tutorial_Comment[0] = "화살표의 방향으로 이동합니다.";
			Now_Tutorial_Comment[1] = "이 버튼을 누르면\n\n손과 발을 이용한 공격합니다.";
			Now_Tutorial_Comment[2] = "이 버튼을 누르면\n\n권총을 발사합니다.";
			Now_Tutorial_Comment[3] = "피하고자 하는 방향으로\n\n두 번 누르세요.";
			Now_Tutorial_Comment[4] = "샷건을 발사하면 적의 방어를\n\n해제할 수 있습니다.\n\n사용후 재사용 대기시간이 있습니다.";
			Now_Tutorial_Comment[5] = "기관총을 발사하면 다수의 적을\n\n관통을 할 수 있습니다.\n\n사용후 재사용 대기시간이 있습니다.";
			Now_Tutorial_Comment[6] = "적에게 피해를 줄때마다\n\n게이지가 증가합니다.\n\n게이지가 다 차면\n\n특수공격을 사용할 수 있습니다.";
			Now_Tutorial_Comment[7] = "해당 방향으로 드래그 하면\n\n특수공격을 사용할 수 있습니다.\n\n↑ : 특수공격A(전체공격),\n\n← 또는 → : 특수공격B(집중공격)";
			Now_Tutorial_Comment[8] = "생명추가와 시간추가 아이템입니다\n\n상점에서 구매하면 자동으로 장착되며\n\n게임 진행시 자동으로 사용됩니다";
			Now_Tutorial_Comment[9] = "누르면 게임을 시작합니다.";
			
			
			// Extra spaces inside the enemy names spread the titles out to a wider width.
			Now_Tutorial_EmenyComment[0] = "좀  비  견\n\n\n\"근접공격(펀치, 킥)\"과 \"특수공격\"을\n\n 통해서만 피해를 줄 수 있습니다";			
			Now_Tutorial_EmenyComment[1] = "좀  비  새\n\n\n\"원거리공격(권총,샷건,기관총)\"과 \n\n \"특수공격\"를 통해서만\n\n피해를 줄 수 있습니다.";
			Now_Tutorial_EmenyComment[2] = "방 패 좀 비\n\n\n\"샷건\"으로 적의\n\n 방어를 해제할 수 있습니다.";
			Now_Tutorial_EmenyComment[3] = "폭 탄 좀 비\n\n\n죽을때 자폭공격을 합니다\n\n멀리서 원거리 공격으로 제거하세요.";
			
			// Spaces spread this heading out, just as in the enemy names above.
			Now_Tutorial_Notice = "경     고";
			
		}
		
		
	}	
}
