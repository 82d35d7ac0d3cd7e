/*
 * Holds one high-score entry: a name string paired with an integer score.
 */
using System;

[Serializable]
public class HIGHSCORE2
{
	public string _szName;

	public int _nScore;
}
