/*
 * One combo's unlock level, id and per-upgrade damage, with helpers that turn a list of these into
 * display strings through a language table keyed by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComboDetail
{
	public int aquireLevel;
	public string id;
	public int[] damageArray;
	
	public ComboDetail()
	{
		// There are five slots, one for each upgrade1 to upgrade5 element that
		// CreateComboDetailList fills.
		damageArray = new int[5];
	}
	
	public static string[] GetCurrentComboPurchase(int current_combo_level, ComboDetail[] comboDetailList, Dictionary<string, string> languageTable)
	{
		string comboStr = string.Empty;	//語言
		string comboMoney = string.Empty;	//語言錢
		
		int forNanmu = 1;
		int forShotgun = 1;
		
		foreach(ComboDetail detail in comboDetailList)
		{
		}
		
		// Each entry of the returned pair that is still empty comes back as "-".
		if(comboStr == string.Empty)
		{
			comboStr = "-";
		}
		if(comboMoney == string.Empty)
		{
			comboMoney = "-";
		}
		
		return new string[]{comboStr, comboMoney};
	}
	
	public static List<string> GetComboContent(int current_combo_level, ComboDetail[] comboDetailList, Dictionary<string, string> languageTable)
	{
		//取得所有新出的組合
		string comboStr = string.Empty;
		List<string> comboStrList = new List<string>();
		
		foreach(ComboDetail detail in comboDetailList)
		{
			if(detail.aquireLevel == current_combo_level)
			{
				// The id must be a key in languageTable, or the indexer throws; only the first
				// upgrade's damage is shown.
				comboStrList.Add(languageTable[detail.id] + " : " + detail.damageArray[0]);
			}
		}
		
		return comboStrList;
	}
}
