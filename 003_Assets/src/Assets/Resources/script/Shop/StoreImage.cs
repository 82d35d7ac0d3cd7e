/*
 * Loads the skill combo list from an XML text resource picked by the saved "combo_level" value,
 * and turns each combo into icon names and animation names. InitSkillList calls Create, which
 * builds the path, reads the text through GetReader and deserializes a ComboList; ComboList.Init
 * then fills each entry's ignored arrays. DisplayKeyPress reads mainComboList[index], so
 * InitSkillList must run first.
 */
using System;
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

[System.Serializable]
public class ComboClass
{
	public string keys;
	
	public string animations;
	
	public string comment;
	
	/// <summary>
	/// Not read from XML; Init fills this and filenames, so both stay null until Init runs.
	/// </summary>
	[XmlIgnore]
	public string[] animationList;
	
	[XmlIgnore]
	public string[] filenames;
	
	/// <summary>
	/// Example: keys "a + B + z" gives filenames ["gun", "punch_hold", "dash"], and animations "x1,
	/// x2" gives ["x1", "x2"]. Each '+' segment must hold a non-blank character, or indexing [0]
	/// after Trim throws.
	/// </summary>
	public virtual void Init () {
		char gunKey = 'a';
		char punchKey = 'b';
		char gunHoldKey = 'A';
		char punchHoldKey = 'B';
		char dashKey = 'z';
		
		string[] arrayKeys = keys.Split('+');
		
		int size = arrayKeys.Length;
		filenames = new string[size];
		
		for (int i=0; i<size; i++)
		{
			char key = arrayKeys[i].Trim()[0];
			
			if(key == gunKey)
				filenames[i] = "gun";
			else if(key == punchKey)
				filenames[i] = "punch";
			else if(key == gunHoldKey)
				filenames[i] = "gun_hold";
			else if(key == punchHoldKey)
				filenames[i] = "punch_hold";
			else if(key == dashKey)
				filenames[i] = "dash";
			else
				Debug.LogError("Parse Error");
		}

		animationList = animations.Split(',');
		
		size = animationList.Length;
		for (int i=0; i<size; i++)
		{
			animationList[i] = animationList[i].Trim();
		}
	}
}

[System.Serializable]
[XmlRoot("combolist")]
public class ComboList
{
	[XmlElement("combo")]
	public ComboClass[] comboList;
	
	public virtual void Init () {
		foreach (ComboClass temp in comboList)
		{
			temp.Init();
		}
	}
}

[System.Serializable]
public class StoreImage : MonoBehaviour
{
  	/*	Minimum Member Variable	*/
  	public int  num;
	public Combo tutorialPlayer;
  	public ComboClass[] mainComboList;
  	public int index;
	
  	/*	Method 	*/
  	public new void  Awake ()  { 
  	}
  	
  	public  void  DisplayKeyPress ()   { // 키 입력에 대한 개체 - Animation
  		
		var images = this.mainComboList[this.index].filenames;
		var anims = this.mainComboList[this.index].animationList;
		
		// Slot 0 is always the idle clip; for anims ["p1"] the sequence is
		// ["idle_relex_skill_txt", "p1_skill_txt"], handed to Update before Init.
		var temp = new String[anims.Length + 1];
		temp[0] = "idle_relex_skill_txt";
		for(var j=1; j<anims.Length + 1; j++) {
		   temp[j] = anims[j-1] + "_skill_txt";
		}
		tutorialPlayer.Update(temp);
		tutorialPlayer.Init();
  	}
  
  	public  StringReader  GetReader ( String path )  {		// Xml Reader
  		var xmlText = (Resources.Load(path, typeof(TextAsset)) as TextAsset).text;

		// Leading whitespace before an XML declaration makes the text invalid XML, so it is
		// trimmed away.
		xmlText = xmlText.Trim();
		
		return new StringReader(xmlText);
  	}
  
  	public  object  Create ( Type type, String path )  {	// 경로, 타입에 대한 Xml Deserialize
  		StringReader stringReader = null;
  		
		try {
			if ((type == typeof(ComboList))) {
				// For ComboList the path is only a suffix, e.g. "3" becomes
				// "skillList/skillList_3".
				path = ("skillList/skillList_" + path);
			}
			
			stringReader = GetReader(path);
			XmlSerializer serializer = new  XmlSerializer(type);
			
			return  serializer.Deserialize(stringReader);
		} catch(Exception err) {
			print((err.Message + ("\r\n" + err.StackTrace)));
		}
		finally {
			if (stringReader != null) {
				stringReader.Close();
			}
		}
		return null;
	}
	
	public  void  InitSkillList ()  {	
		//combo index setting...
		this.index = BinaryPref.GetInt("combo_level");
		
		// xml combo로 만들고, 세팅하고 list 쥐어주기..
		ComboList comboList = Create(typeof(ComboList), this.index.ToString()) as ComboList;
		// Relies on Create succeeding; a null result makes this call throw.
		comboList.Init();
		
		mainComboList = comboList.comboList;
	}
  
  	public  void  Main ()   {
  	}
  
}
