/*
 * Plain serializable record filled tag by tag by XML_Read; each field defaults to zero, false or
 * null until its tag is parsed, and the three Vector3 fields come from comma-separated text.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EnemyData1
{
	public int nLevel;

	public string szEnemyName;

	public string szId_Name;

	public string szTextureName;

	public string szType;

	public Vector3 vColor;

	public Vector3 vScale;

	public Vector3 vShadow;

	public float fSpeed;

	public float fAttackground;

	public float fKillground;

	public float fAttack;

	public float fHp;

	public float fArmor;

	public bool bDown;

	public float fComboCancle;

	public bool bPush;

	public bool bThrow;

	public float fSuperamor;

	public float fMoney;

	public bool bKeepmode;

	public float fKeepground;
}
