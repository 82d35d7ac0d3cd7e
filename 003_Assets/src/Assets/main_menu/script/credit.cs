/*
 * Holds one upgrade step's amount and cost; it has no behaviour.
 */
using UnityEngine;

public struct Upgrade
{
	public float amount;
	public int cost;
}
