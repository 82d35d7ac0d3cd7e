/*
 * Parses one comma-separated record of eleven fields into a frame's time, texture, event string,
 * position, scale, tiling and UV offset.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class EnemyFrame
{
	public int size;
	public float time;
	public Vector2 position;
	public Vector3 scale;
	public Vector2 offset;
	public Vector2 tiling;
	public int enemyIndex;
	public string frameEvent;
	public Texture2D texEnemy;

	public EnemyFrame(string line)
	{
		var temp = line.Split(new char[] { ',' });
		time = System.Convert.ToSingle(temp[0], CultureInfo.InvariantCulture);
		// Only the first character is read, and its code minus 0x61 gives the index, so "c"
		// becomes 99 - 97 = 2; EnemyPlayer.enemyTextures must be filled first.
		texEnemy = EnemyPlayer.enemyTextures[System.Convert.ToInt32(temp[1][0]) - 0x61];
		frameEvent = temp[2];
		position = new Vector2(System.Convert.ToSingle(temp[3], CultureInfo.InvariantCulture), System.Convert.ToSingle(temp[4], CultureInfo.InvariantCulture));
		// Fields 5 and 6 become x and z, and y stays 0.
		scale = new Vector3(System.Convert.ToSingle(temp[5], CultureInfo.InvariantCulture), 0, System.Convert.ToSingle(temp[6], CultureInfo.InvariantCulture));
		tiling = new Vector2(System.Convert.ToSingle(temp[7], CultureInfo.InvariantCulture), System.Convert.ToSingle(temp[8], CultureInfo.InvariantCulture));
		offset = new Vector2(System.Convert.ToSingle(temp[9], CultureInfo.InvariantCulture), System.Convert.ToSingle(temp[10], CultureInfo.InvariantCulture));
	}
}
