/*
 * Stores per-skill hurt statistics as parallel arrays: index i in every array describes the same
 * skill.
 */
using UnityEngine;
 

[System.Serializable]
public class HurtSkill_Refort  
{
	public string[]	szSkilName;

	public int[]	nAll_HurtCount;
	public int[]	nNormal_HurtCount;
	public float[]	fNormal_Damage;
	public int[]	nSpuerAC_HurtCount;
	public float[]	fSpuerAC_Damage;
	/// <summary>
	/// All six arrays get length num.
	/// </summary>
	public HurtSkill_Refort(int num) {
		szSkilName = new string[num];
		nAll_HurtCount = new int[num];
		nNormal_HurtCount = new int[num];
		fNormal_Damage = new float[num];
		nSpuerAC_HurtCount = new int[num];
		fSpuerAC_Damage = new float[num];
	}


}
