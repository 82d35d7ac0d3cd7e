using UnityEngine;

// The TouchRect modal levels of the stage-select popups (option pages and their select page)
public class SettingModalList
{
	public const int NONE = 0;
	public const int OPTION = 1;
	public const int SETTING_SELECT = 2;
}
