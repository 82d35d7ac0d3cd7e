/*
 * Serializable stage record: a total death count plus parallel per-enemy arrays that share one
 * index.
 */
using System;

[System.Serializable]
public class STAGEREFORT
{
public int nAllDead_count;
public string[] szEnemy_Name;
public float[] fDead_MinTime;
public float[] fDead_MaxTime;
public int[] nDead_Count;

/// <summary>
/// All four arrays get length num.
/// </summary>
public STAGEREFORT( int num )
	{
	szEnemy_Name = new string[(int)num];
	fDead_MinTime = new float[(int)num];
	fDead_MaxTime = new float[(int)num];	
	nDead_Count = new int[(int)num];		
	}
}
