using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class AnimationCombo {
	
	private const int time_start = 6; //<如果時間從第幾行開始 就改
	
	public int size;
	public float[] timeArray;
	public Vector2[] positionArray;
	public Vector3[] scaleArray;
	public Vector2[] offsetArray;
	public Vector2[] tilingArray;
	public string[] gunArray;
	public int[] hitmanIndexArray;
	public string[] effect;
	
	public AnimationCombo(string comboName) { // comboName with no extension, all are in a folder named skill_text
		TextAsset asset = Resources.Load("player/hitman/skill_text/"+comboName, typeof(TextAsset)) as TextAsset;
		var skills = asset.text.Split("\n"[0]);
		
		var skill_number = UnityBuiltins.parseInt(skills[2]); // reads the part of file that says how many subComboes there 
		var infoLineIndex = skill_number + time_start + 3; // the index of the line of subcombo info
		size = skill_number;
			
		timeArray = new float[skill_number];
		positionArray= new Vector2[skill_number];
		offsetArray= new Vector2[skill_number];
		tilingArray = new Vector2[skill_number];
		scaleArray = new Vector3[skill_number];
		hitmanIndexArray = new int[skill_number];
		effect = new string[skill_number];
		gunArray = new string[skill_number];
 		
		for (var i=0; i<skill_number; i++) {
		 	timeArray[i] = UnityBuiltins.parseFloat(skills[i+6]);
		 	var a = skills[i+infoLineIndex].Split(","[0]);
		 	positionArray[i] = new Vector2( UnityBuiltins.parseFloat(a[2]),UnityBuiltins.parseFloat(a[3]));
		 	// Scale keeps y at 0, filling only x and z from fields 4 and 5.
		 	scaleArray[i] = new Vector3(UnityBuiltins.parseFloat(a[4]),0,UnityBuiltins.parseFloat(a[5]));
			tilingArray[i] = new Vector2(UnityBuiltins.parseFloat(a[6]),UnityBuiltins.parseFloat(a[7]));
			offsetArray[i] = new Vector2(UnityBuiltins.parseFloat(a[8]),UnityBuiltins.parseFloat(a[9]));
			// Field 0's first letter maps to an index counted from 'a', so "c" gives 2.
			hitmanIndexArray[i] = Convert.ToInt32(a[0].ToCharArray()[0]) - Convert.ToInt32("a"[0]);
			effect[i] = a[1];
			// Lines with fewer than 14 fields get "n" as their gun value.
			if (a.Length>=14)
				gunArray[i] = a[13];
			else
				gunArray[i] = "n";

		}
	}
}
