/*
 * Serializable record of one enemy kind's settings: type, names, speed, ground values, colour,
 * scale and shadow, with no behaviour.
 */
using UnityEngine;
using System;

[Serializable] public class ENEMYDATA
{
	public ENEMYTYPE Enemy_Type;
	
	public string id_Name = null;
	
	public string enemy_Name = null;
	
	public string c_type3 = null;
	
	public float speed;
	
	public float killground;
	
	public float attack_ground;
	
	public Color color;

	public Vector3 scale;
	
	public Vector4 Shadow;
    public ENEMYDATA() {}
}
