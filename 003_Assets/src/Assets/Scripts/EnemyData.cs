/*
 * Holds one enemy's stats, appearance and behaviour flags as plain public fields, with no logic,
 * so other code fills and reads it.
 */
using System;
using UnityEngine;

/// <summary>
/// Lets Unity serialize the public fields, for example in the Inspector when an instance is a field
/// of a component.
/// </summary>
[System.Serializable]
public class EnemyData {
	// Enemy property
	public int nLevel;
	public string szEnemyName;
	public string szId_Name;
	public string szType;
	public string szTextureName;
	public Color vColor;
	public Vector3 vScale;
	public Vector4 vShadow;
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
	/// <summary>
	/// This enum value and the string szType are stored separately, and nothing here keeps them in
	/// agreement.
	/// </summary>
	public ENEMYTYPE Enemy_Type;
	}
