/*
 * Serializable record pairing an enemy name with attack, hp, money, super-armor chance and body
 * textures.
 */
using UnityEngine;
using System;

[Serializable] public class ENEMY_REPORT
{
	public string Enemy = null;
	
	public float attack;
	
	public float hp;
	
	public int money;
	
	public int super_armor_chance;
	
	public Texture2D[] BodyTexture;
    public ENEMY_REPORT() {}
}
