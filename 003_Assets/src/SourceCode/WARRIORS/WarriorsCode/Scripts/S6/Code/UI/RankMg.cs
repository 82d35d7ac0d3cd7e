/*
 * Maps a health value, or health plus a time value, to a rank step from 1 to 6: each input becomes
 * a score through a countdown loop, the scores are summed, and the total is bucketed by descending
 * thresholds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RankMg : MonoBehaviour
{
	public RankMg()
	{
	}

	/// <summary>
	/// Returns _Hp + 1, capped at 101 once _Hp reaches 100; e.g. _Hp 50 counts idx from 100 down to
	/// 50, decrementing 50 times to 51.
	/// </summary>
	public virtual int HpRank_Update(int _Hp)
	{
		float HpValue = 101f;
		int idx = (int)HpValue;
		int returnHpRank = 101;
		for (;;)
		{
			idx = (int)(idx - 1f);
			if (idx <= _Hp)
			{
				break;
			}
			returnHpRank--;
		}
		return returnHpRank;
	}

	/// <summary>
	/// Starts at 25 and loses one point per 10 below 235; e.g. _Time 200 stops at 195 after four
	/// decrements, giving 21.
	/// </summary>
	public virtual int TimeRank_Update(int _Time)
	{
		int TimeVlaue = 245;
		int returnTimeRank = 25;
		for (;;)
		{
			TimeVlaue = TimeVlaue - 10;
			if (TimeVlaue <= _Time)
			{
				break;
			}
			returnTimeRank--;
		}
		return returnTimeRank;
	}

	public virtual int Rank_Update(float _Hp)
	{
		int TotalRank = HpRank_Update((int)_Hp);
		print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Total = ", TotalRank), " ("), HpRank_Update((int)_Hp)), ")"));
		int RankStep = default(int);
		if (TotalRank > 89)
		{
			RankStep = 1;
		}
		else if (TotalRank > 74)
		{
			RankStep = 2;
		}
		else
		{
			if (TotalRank > 59)
			{
				return 3;
			}
			else if (TotalRank > 49)
			{
				return 4;
			}
			else if (TotalRank > 29)
			{
				return 5;
			}
			else
			{
				return 6;
			}
		}
		return RankStep;
	}

	/// <summary>
	/// Example: _Hp 60 scores 61, _Time 200 scores 21, total 82 lands in the over-75 band and
	/// returns 3.
	/// </summary>
	public virtual int Rank_Update(float _Hp, int _Time)
	{
		int TotalRank = HpRank_Update((int)_Hp) + TimeRank_Update(_Time);
		print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Total = ", TotalRank), " ("), HpRank_Update((int)_Hp)), "+"), TimeRank_Update(_Time)), ")"));
		int RankStep = default(int);
		if (TotalRank > 95)
		{
			RankStep = 1;
		}
		else if (TotalRank > 85)
		{
			RankStep = 2;
		}
		else
		{
			if (TotalRank > 75)
			{
				return 3;
			}
			else if (TotalRank > 65)
			{
				return 4;
			}
			else if (TotalRank > 55)
			{
				return 5;
			}
			else
			{
				return 6;
			}
		}
		return RankStep;
	}

	public virtual void Main()
	{
	}
}
