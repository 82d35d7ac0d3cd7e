/*
 * One level's running weapon totals, built by XmlParse.CreateLevelPointList.
 */
using UnityEngine;

public class LevelPoint
{
	public int level;
	public int comboSum;
	public int nanmuSum;
	public int nansaSum;
	public int shotgunSum;
	public int machinegunSum;
	
	public int CompareTo(LevelPoint other)
	{
		// This is positive when other has the higher level, so a sort using it puts higher levels
		// first.
		return other.level - this.level;
	}
}
