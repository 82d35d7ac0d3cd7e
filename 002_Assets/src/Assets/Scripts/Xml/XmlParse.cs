/*
 * Loads XML text assets from Resources and scans them element by element into combo, combo detail
 * and level point objects. Each file is read flat: a record element starts a new object, and the
 * child elements that follow it fill the most recent one. CreateComboList must run before
 * GetCurrentComboList, because it fills the static list that GetCurrentComboList filters.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public static class XmlParse
{
	private static List<StoreCombo> comboList;
	
	public static StringReader GetReader(string path)
	{
        // The path is relative to a Resources folder and has no extension. Trimming removes
        // leading whitespace, which would otherwise come before the XML declaration and stop the
        // reader.
        string xmlstring = (Resources.Load(path, typeof(TextAsset)) as TextAsset).text;
        StringReader strReader = new StringReader(xmlstring.Trim());
		
		return strReader;
	}
	
	public static void CreateComboList()
	{
        XmlReader xmlReader = new XmlTextReader(GetReader("item/combo"));

        comboList = new List<StoreCombo>();

        StoreCombo sc = null;
        while (xmlReader.Read())
        {
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
                switch (xmlReader.Name)
                {
                    // Each "combo" element starts a new record. A level, id or damage element that
                    // comes before the first combo leaves sc null and throws.
                    case "combo": //If it's a element, check if it's the one we need
                        sc = new StoreCombo();
                        comboList.Add(sc);
						break;
                    case "level":
                        // Read steps into the element's content so that ReadString returns its
                        // text.
                        xmlReader.Read();
                        sc.level = int.Parse(xmlReader.ReadString());
                        break;
                    case "id":
                        xmlReader.Read();
                        sc.id = xmlReader.ReadString();
                        break;
                    case "damage":
                        xmlReader.Read();
                        sc.damage = xmlReader.ReadString();
                        break;

                }
            }
        }
	}
	
	public static List<StoreCombo> GetCurrentComboList(int level)
	{
		List<StoreCombo> list = new List<StoreCombo>();
		
		// Only combos whose level equals the argument are returned. If CreateComboList has not
		// run, comboList is null and this throws.
		foreach(StoreCombo combo in comboList)
		{
			if(combo.level == level)
			{
				list.Add(combo);
			}
		}
		
		return list;
	}
	
	public static ComboDetail[] CreateComboDetailList()
	{
		// Fields that appear before the first comboItem go into this object, which is never added
		// to the list.
		ComboDetail currentDetail = new ComboDetail();
		
		List<ComboDetail> tempDetailList = new List<ComboDetail>();
		
		XmlReader xmlReader = new XmlTextReader(GetReader("item/combodetail"));
		
		while (xmlReader.Read())
	    {
	        if (xmlReader.NodeType == XmlNodeType.Element)
	        {
	            switch (xmlReader.Name)
	            {
	                case "comboItem":
						currentDetail = new ComboDetail();
						
						tempDetailList.Add(currentDetail);
						break;

				    case "aquireLevel":
						xmlReader.Read();
						currentDetail.aquireLevel = int.Parse(xmlReader.Value);
						break;
					case "id":
						xmlReader.Read();
						currentDetail.id = xmlReader.Value;
						break;
				    default:
						// Element names upgrade1 to upgrade5 map to damageArray[0] to [4]. For
						// example, <upgrade3>12</upgrade3> sets damageArray[2] to 12. A "-" value
						// leaves that slot at 0.
						for(int i = 1; i <= 5; i++)
						{
							if("upgrade" + i == xmlReader.Name)
							{
								xmlReader.Read();
								string damageValue = xmlReader.Value;
								if(damageValue == "-")
									continue;
								
								currentDetail.damageArray[i-1] = int.Parse(damageValue);
							}
								
						}
						break;
				}
	        }
	    }
		
		return tempDetailList.ToArray();
	}
	
	public static List<LevelPoint> CreateLevelPointList()
	{
		LevelPoint currentPoint = null;
		
		List<LevelPoint> tempLevelPointList = new List<LevelPoint>();
		
		XmlReader xmlReader = new XmlTextReader(GetReader("item/levelpoint"));
		
		// These totals run across the whole file, so each LevelPoint stores the sum of all entries
		// up to and including its own. For example, combo values 2, "-", 3 give comboSum 2, 2, 5.
		int comboSum = 0;
		int nanmuSum = 0;
		int nansaSum = 0;
		int shotgunSum = 0;
		int machinegunSum = 0;
		
		while (xmlReader.Read())
	    {
	        if (xmlReader.NodeType == XmlNodeType.Element)
	        {
	            switch (xmlReader.Name)
	            {
	                case "LevelPoint":
						currentPoint = new LevelPoint();
						
						tempLevelPointList.Add(currentPoint);
						break;
					case "combo":
						xmlReader.Read();
						if(xmlReader.Value != "-")
						{
							comboSum += int.Parse (xmlReader.Value);
						}
						// A LevelPoint with no element for a weapon keeps 0 for that sum, not the
						// running total.
						currentPoint.comboSum = comboSum;
						break;
					case "nanmu":
						xmlReader.Read();
						if(xmlReader.Value != "-")
						{
							nanmuSum += int.Parse (xmlReader.Value);
						}
						currentPoint.nanmuSum = nanmuSum;
						break;
					case "nansa":
						xmlReader.Read();
						if(xmlReader.Value != "-")
						{
							nansaSum += int.Parse (xmlReader.Value);
						}
						currentPoint.nansaSum = nansaSum;
						break;
					case "shotgun":
						xmlReader.Read();
						if(xmlReader.Value != "-")
						{
							shotgunSum += int.Parse (xmlReader.Value);
						}
						currentPoint.shotgunSum = shotgunSum;
						break;
					case "machinegun":
						xmlReader.Read();
						if(xmlReader.Value != "-")
						{
							machinegunSum += int.Parse (xmlReader.Value);
						}
						currentPoint.machinegunSum = machinegunSum;
						break;
				}
	        }
	    }
		
		return tempLevelPointList;
	}
}
