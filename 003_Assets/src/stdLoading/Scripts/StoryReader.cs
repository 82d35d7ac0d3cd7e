/*
 * Parses an XML story script held in a TextAsset into one StoryStruct per child of the root
 * element, then hands those entries back filtered by page number. SetXmlFile has to assign xmlFile
 * before Reader runs, because Reader reads xmlFile.text. GetStoryData relies on GetCount leaving
 * its result in the shared count field. Elements that vary by language are chosen by adding the
 * language string to their names. Clear drops the document and the parsed data.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Xml;

[Serializable]
public class StoryReader : MonoBehaviour
{
	public XmlDocument xmlDoc;
	public TextAsset xmlFile;
	public StoryStruct[] storyDataList;
	public string appPath;
	
	public XmlElement items;
	public XmlNodeList itemList;
	public int index;
	public string tempStr;
	public string[] buf;
	public Rect tempRect;
	public int count;
	
	public StoryReader(){
		xmlDoc = new XmlDocument();
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Reader the specified language.
	/// </summary>
	/// <param name='language'>
	/// Language.
	/// </param>
	public virtual void Reader(string language)
	{
		appPath = Application.dataPath;
		
		// LoadXml throws on malformed XML.
		xmlDoc.LoadXml(xmlFile.text);
		items = xmlDoc.DocumentElement;
		itemList = items.ChildNodes;
		
		index = 0;
		// Every child node of the root gets a slot, so a child with no recognized elements stays
		// at default values, including page 0.
		storyDataList = new StoryStruct[itemList.Count];
		
		// For the language "en", the names matched are rot_en, string_en, texLink_en, pos_en and
		// scale_en. Elements for other languages match no branch and are skipped.
		string tempRot 		= "rot_" + language;
		string tempString 	= "string_" + language;
		string tempTexLink 	= "texLink_" + language;
		string tempPos 		= "pos_" + language;
		string tempScale 	= "scale_" + language;
		
		foreach(XmlNode i in itemList) {
			foreach(XmlNode j in i) 
			{
				tempStr = j.InnerText;
				
				if(j.Name == "index") {
					storyDataList[index].index = int.Parse(tempStr);
				} else if(j.Name == "page") {
					storyDataList[index].page = int.Parse(tempStr);
				} else if(j.Name == "rectIndex") {
					storyDataList[index].rectIndex = int.Parse(tempStr);
				} else if(j.Name == "rect") {
					// Expects x,y,width,height as invariant-culture numbers, so "0.1,0.2,0.5,0.3"
					// becomes Rect(0.1, 0.2, 0.5, 0.3). Fewer than four parts throws.
					buf = tempStr.Split(","[0]);
					tempRect = new Rect(	float.Parse(buf[0], CultureInfo.InvariantCulture),
										float.Parse(buf[1], CultureInfo.InvariantCulture),
										float.Parse(buf[2], CultureInfo.InvariantCulture),
										float.Parse(buf[3], CultureInfo.InvariantCulture));
					storyDataList[index].rect = tempRect;
				} else if(j.Name == tempRot) {
					storyDataList[index].rot = float.Parse(tempStr, CultureInfo.InvariantCulture);
				} else if(j.Name == "type") {
					if(tempStr == "text") 
						storyDataList[index].type = StoryMentType.Text;
					else if(tempStr == "image") 
						storyDataList[index].type = StoryMentType.Image;
				} else if(j.Name == tempString && storyDataList[index].type == StoryMentType.Text) {
					storyDataList[index].mentString = tempStr;
				} else if(j.Name == "fontSize" && storyDataList[index].type == StoryMentType.Text) {
					storyDataList[index].fontSize = int.Parse(tempStr);
				} else if(j.Name == tempTexLink && storyDataList[index].type == StoryMentType.Image) {
					// Resources.Load yields null for a missing path, and the entry then keeps a
					// null texture.
					storyDataList[index].texture = Resources.Load(tempStr, typeof(Texture)) as Texture;
				} else if(j.Name == tempPos && storyDataList[index].type == StoryMentType.Image) {
					buf = tempStr.Split(","[0]);
					// The position is given as "x,y", for example "12,34.5" becomes Vector2(12,
					// 34.5).
					storyDataList[index].pos = new Vector2(float.Parse(buf[0], CultureInfo.InvariantCulture), float.Parse(buf[1], CultureInfo.InvariantCulture));
				} else if(j.Name == tempScale && storyDataList[index].type == StoryMentType.Image) {
					storyDataList[index].scale = float.Parse(tempStr, CultureInfo.InvariantCulture);
				}
			}
			
			// Advances once per root child, keeping storyDataList in document order.
			index++;
		}
	}
	
	//Page Data Back
	/// <summary>
	/// Gets the count.
	/// </summary>
	/// <returns>
	/// The count.
	/// </returns>
	/// <param name='page'>
	/// Page.
	/// </param>
    public virtual int GetCount(int page)
    {
        // Counts the entries whose page equals the argument, stores the result in the count field
        // and returns it. The result is 0 when nothing matches.
        count = 0;
        if(count == 0){
			int length 				= storyDataList.Length;	
			for(int i=0; i<length; i++) {
				if(storyDataList[i].page == page)
					count++;
			}
		}
        return count;
    }
	
	//Page Data Back
	/// <summary>
	/// Gets the story data.
	/// </summary>
	/// <returns>
	/// The story data.
	/// </returns>
	/// <param name='page'>
	/// Page.
	/// </param>
	public virtual StoryStruct[] GetStoryData(int page)
	{
		// Fills count, which sizes the result array below.
		GetCount(page);
		
		// A page with no entries yields an empty array, not null. Matching entries are copied in
		// their original order.
		StoryStruct[] list = new StoryStruct[count];
		int listIndex = 0;
		
		if(count != 0) {
			int length 		= storyDataList.Length;	
			for(int i=0; i<length; i++) {
				if(storyDataList[i].page == page){
					list[listIndex] = storyDataList[i];
					listIndex++;
				}	
			}
		}
		return list;
	}
	
	//Set Xml File
	/// <summary>
	/// Sets the xml file.
	/// </summary>
	/// <param name='link'>
	/// Link.
	/// </param>
	public virtual void SetXmlFile(string link)
	{
		// The link is a path under a Resources folder without a file extension. A missing asset
		// leaves xmlFile null.
		xmlFile = Resources.Load(link, typeof(TextAsset)) as TextAsset;
	}
	
	
	/// <summary>
	/// Clear this instance.
	/// </summary>
	public virtual void Clear()
	{
		xmlDoc = null;
		xmlFile = null;
		storyDataList = null;
		items = null;
		itemList = null;
		tempStr = null;
		buf = null;
		xmlFile = null;
	}
}

/// <summary>
/// Story struct.
/// </summary>
[Serializable]
public struct StoryStruct
{
	public int index;
	public int page;
	public int rectIndex;
	public Rect rect;
	public float rot;
	/// <summary>
	/// Decides which of the text fields (mentString, fontSize) or image fields (texture, pos,
	/// scale) Reader fills.
	/// </summary>
	public StoryMentType type;
	public string mentString;
	public int fontSize;
	public Texture texture;
	public Vector2 pos;
	public float scale;
}
