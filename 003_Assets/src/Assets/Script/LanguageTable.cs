/*
 * Resolves the language from PlayerPrefs, falling back to the system language and then English. It
 * then loads that language's strings for the current scene from an XML text resource into an
 * id-to-name dictionary. Init must run before GetName, since Init creates the table and fills it
 * through Parse.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class LanguageTable : MonoBehaviour
{
	[NonSerialized]
	public const string LANGUAGE = "Language";
	
	[NonSerialized]
	public const string ENGLISH = "english";
	[NonSerialized]
	public const string KOREAN = "korean";
	[NonSerialized]
	public const string JAPANESE = "japanese";
	
	[NonSerialized]
	private static string[] supportLanguageList = {ENGLISH, KOREAN, JAPANESE};
	
	public Dictionary<string, string> table;
	
	[NonSerialized]
	public const string PATH = "locale/";
	
	public string path;
	
	[NonSerialized]
	public static string currentLanguage;
	
	[NonSerialized]
	public static bool isInitializePlayerPrefs;
	
	public void Init()
	{
		// When the static flag is set in the editor, every PlayerPrefs key is wiped, including the
		// saved language, so the language is chosen afresh below.
		if(isInitializePlayerPrefs && Application.isEditor)
			PlayerPrefs.DeleteAll();
		
		table = new Dictionary<string, string>();
		
		GetCurrentLanguage();
		Parse();
	}
	
	public string GetPath()
	{
		string tableName = Application.loadedLevelName.ToLower();
		string path_ = string.Empty;
		
		switch(tableName)
		{
		case "stores" :
		case "store" :
			path_ = "store";
			break;
		case "stageselect" :
		case "menu" :
			path_ = "menu";
			break;
		}
		
		// For example, scene "StageSelect" with Korean selected gives "locale/korean/menu". An
		// unlisted scene leaves path_ empty and gives "locale/korean/".
		return PATH + GetCurrentLanguage() + "/" + path_;
	}
	
	public void Parse()
	{
		string text = (Resources.Load(GetPath(), typeof(TextAsset)) as TextAsset).text;
		
		// Trimming drops leading whitespace, which would make an XML declaration invalid. The
		// resolver is cleared so no external entities or DTDs are fetched.
		StringReader sr = new StringReader(text.Trim());
		
		XmlTextReader r = new XmlTextReader(sr);
		r.XmlResolver = null;

		string id = null;
		string name = null;
		
		try
		{
			while(r.Read())
			{
				if (r.NodeType == XmlNodeType.Element)
				{
					switch(r.Name)
					{
					case "id":
						// Read steps into the element onto its text node, and ReadString returns
						// that text.
						r.Read();
						id = r.ReadString();
						break;
					
					case "name":
						r.Read();
						name = r.ReadString();
						break;
					}
				}
				
				// Each closing langElement commits the latest id and name. A duplicate id throws
				// ArgumentException and a null id throws ArgumentNullException, a subclass, so
				// such entries are skipped and the first use of an id wins.
				if (r.NodeType == XmlNodeType.EndElement && r.Name == "langElement")
				{
					try
					{
						table.Add(id, name);
					}
					catch(ArgumentException)
					{
					}
				}
			}
		}
		catch (Exception)
		{
			// Any other error ends parsing. Entries already added stay in the table, and the last
			// id and name are printed.
			print(id + "," + name);
		}
	}
	
	/// <summary>
	/// Only stores the choice. The loaded table is unchanged until Init runs again.
	/// </summary>
	public void SetLanguage(string language)
	{
		PlayerPrefs.SetString(LANGUAGE, language);
	}
	
	public string GetName(string id)
	{
		string name = null;
		
		// A missing id returns the id text itself rather than null.
		if(!table.TryGetValue(id, out name))
			return id;
		
		return name;
	}
	
	public static string GetCurrentLanguage()
	{
		string result = PlayerPrefs.GetString(LANGUAGE);
		
		if(result == string.Empty)
		{
			// For example, Japanese becomes "japanese", which is supported and saved. French
			// becomes "french", matches nothing, and English is saved instead. Once a value is
			// saved, later system language changes are ignored.
			result = Application.systemLanguage.ToString().ToLower();
			
			for(int i=0; i<supportLanguageList.Length; i++)
			{
				if(supportLanguageList[i] == result)
				{
					PlayerPrefs.SetString(LANGUAGE, result);
					
					return result;
				}
			}
			
			PlayerPrefs.SetString(LANGUAGE, ENGLISH);
			result = ENGLISH;
		}
		
		return result;
	}
}
