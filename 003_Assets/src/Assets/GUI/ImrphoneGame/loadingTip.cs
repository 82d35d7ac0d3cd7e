/*
 * Fills a fifteen-entry array of loading-screen tip strings when the component wakes. It picks
 * English or Korean text based on the exact string LanguageTable.GetCurrentLanguage returns.
 * Because Awake assigns a fresh array, any NowTip values set in the inspector are replaced.
 */
using UnityEngine;

[System.Serializable]
public class loadingTip : MonoBehaviour {

	public string[] NowTip;

	public void Awake ()
	{
		// Size 15 matches indices 0 through 14 filled by each branch. Any language other than the
		// two handled leaves every slot null, so readers of NowTip must cope with null entries.
		this.NowTip = new string[0xf];
		// The comparison is exact and case-sensitive, so a value such as "English" matches neither
		// branch.
		string text = LanguageTable.GetCurrentLanguage();
		if (text == "english")
		{
			// Double newlines put a blank line between sentences when the tip is displayed.
			this.NowTip[0] = "When a player goes on the black blink while using skill,\n\nit is in an avoiding state. .";
			this.NowTip[1] = "You can\'t be damaged if you avoid enemy\'s attack.";
			this.NowTip[2] = "Even though you cleared a stage,\n\nyou can renew your record by trying it again.";
			this.NowTip[3] = "When an enemy blinks blue, \n\nthey are in a defensive state.\n\n The defensive state can be crippled by a shotgun.";
			this.NowTip[4] = "When an enermy blinks red,\n\nthey prepare to attack or actually attack.\n\n Try to avoid. ";
			this.NowTip[5] = "When bosses blink red, they ignore a front attack.\n\n You can avoid it or attack their backs. ";
			this.NowTip[6] = "There are enemies who can\'t be blown into the air. ";
			this.NowTip[7] = "Among obstacles made by an enemy,\n\nthere are ones which hinder a player from avoiding.";
			this.NowTip[8] = "Player becomes invincible while making a special attack.\n\nThe special attack emasculates all of the enemy\'s defenses. ";
			this.NowTip[9] = "There are skills which can blow an enermy up in the air.\n\nYou can make various combos using them. ";
			this.NowTip[10] = "If you want to get various and splendid skills and combo\n\nYou can upgrade your skill in the store \n\nand try to find hidden skills and combos.";
			this.NowTip[11] = "The method of special skills can be changed in an option section. ";
			this.NowTip[12] = "Attack skills differ according to whether you long press the button or tap it.\n\nyou can make various combos using them.";
			this.NowTip[13] = "You can boost a character\'s strength and restore their stamina.";
			this.NowTip[14] = "After clearing the final stage,\n\n you can continue to enjoy the game in a difficulty level of normal, hard or hell.";
			return;
		}
		else if (text == "korean")
		{
			// The Korean list is not an index-for-index translation of the English one. For
			// example, Korean index 6 is about enemy obstacles, while English index 6 is about
			// enemies that cannot be launched. Picking a tip by index therefore shows different
			// content per language.
			this.NowTip[0] = "기술을 사용 중 플레이어가 검은색으로 깜빡이면 회피상태입니다.";
			this.NowTip[1] = "적의 공격을 회피하면, 피해를 입지 않습니다.";
			this.NowTip[2] = "스테이지를 클리어 했더라도 다시 재도전하여\n\n더 높은 점수를 획득해 기록을 갱신할 수 있습니다.";
			this.NowTip[3] = "적이 파란색으로 깜빡이면 방어상태입니다. 방어상태는\n\n샷건으로 무력화 시킬 수 있습니다.";
			this.NowTip[4] = "적이 빨간색으로 깜빡일때는 공격을 준비하거나 공격중인 상태입니다.\n\n회피를 시도해 보세요.";
			this.NowTip[5] = "보스들은 빨간색으로 깜빡일때, 정면에서 받는 공격들을 무시합니다.\n\n피하거나 등 뒤를 공격하세요.";
			this.NowTip[6] = "적이 만들어내는 장애물 중에는 플레이어의 회피를 방해하는 것도 있습니다.";
			this.NowTip[7] = "특수공격 중에 플레이어는 완전한 무적상태가 됩니다.\n\n특수공격은 적의 어떠한 방어도 무력화 시킵니다.";
			this.NowTip[8] = "적을 공중으로 날리는 기술들도 있습니다. \n\n이것을 이용해 다양한 콤보를 만들어 보세요.";
			this.NowTip[9] = "더 다양하고, 화려한 기술과 콤보를 원하신다면,\n\n상점에서 \'스킬\' 을 업그레이드 하고 숨겨진 스킬과 콤보들을 찾아보세요.";
			this.NowTip[10] = "공격을 받거나 일정 시간이 지나면 자폭을 하는 적이 있습니다.\n\n기관총을 사용하여 원거리에서 공격해 보세요.";
			this.NowTip[11] = "상점에서는 캐릭터를 더 강하게 만들거나 장비를 구입할수있습니다.";
			this.NowTip[12] = "특정한 공격으로만 피해를 줄 수 있는 적이 있습니다.";
			this.NowTip[13] = "부활을 하거나 게임 시간을 연장해주는 아이템을 상점에서 구입할 수 있습니다.\n\n게임이 어려울 경우 이 아이템들을 사용해 보세요.";
			this.NowTip[14] = "스킬과 아이템은 사용하기 위해 필요한 레벨이 정해져 있습니다.";
			return;
		}
	}
}
