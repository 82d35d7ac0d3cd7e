/*
 * Runs the in-game upgrade store: preference key names, a catalogue of upgradeable items at each
 * level, and each item's current level. RegisterPropertyNames must fill the static
 * property-name-to-type table first, because Item.AddProperty looks names up there during
 * ParseConfig. ParseConfig builds the items keyed "name_level" and sets the max levels. InitLevel
 * then loads textures and each item's stored level, and it needs those items to exist. A purchase
 * is IsUpgrade, which checks the max level and the gold and remembers the next-level item,
 * followed by Upgrade, which applies it, deducts the gold, saves and reports the purchase through
 * RalratiaBinding.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

public class StoreEvent{
	public string itemName;
	public string textureName;
	public string eventTypeName;
	public int money;
}

public class StoreController{
    public const int MAX_GOLD = 999999;
	public const string CURRENT_MONEY = "money";
    public const string CURRENT_GOLD = "gold";
    public const string CURRENT_TIMER_NUM = "current_timer_num";
    public const string CURRENT_HEALTH_NUM = "current_health_num";
    public const string CURRENT_LEVEL = "current_level";
	
    public const string CLOSED_ATTACK = "closed_attack";
    public const string CLOSED_DEFENSE = "closed_defense";
    public const string REMOTE_ATTACK = "remote_attack";
    public const string HEALTH_POINT = "hp_total";
    public const string CRITICAL = "critical";
	
	public const string MACHINEGUN_ATTACK = "machinegun_attack";
	public const string MACHINEGUN_COOLDOWN = "machinegun_cooldown";
	public const string MACHINEGUN_STURN = "machinegun_sturn";
	public const string NANMU_DAMAGE = "nanmu_damage";
	public const string NANSA_DAMAGE = "nansa_damage";
	public const string NANSA_STURN_TIME = "nansa_sturn_time";
	public const string NANSA_STURN_RATE = "nansa_sturn_rate";
	public const string SHOTGUN_BLOWUP = "shotgun_blowup";
	public const string SHOTGUN_ATTACK = "shotgun_attack";
	public const string SHOTGUN_COOLDOWN = "shotgun_cooldown";
	
	public const string MACHINEGUN_ATTACK_LEVEL = "machinegun_attack_level";
	public const string MACHINEGUN_COOLDOWN_LEVEL = "machinegun_cooldown_level";
	public const string MACHINEGUN_STURN_LEVEL = "machiengun_sturn_level";
	
	public const string SHOTGUN_ATTACK_LEVEL = "shotgun_attack_level";
	public const string SHOTGUN_COOLDOWN_LEVEL = "shotgun_cooldown_level";
	public const string SHOTGUN_BLOWUP_LEVEL = "shotgun_blowup_level";
	
	
	/// <summary>
	/// COMBO, NANMU, NANSA and EVASION are the item names InitLevel uses for skills.
	/// </summary>
	public const string CURRENT_COMBO_LEVEL = "combo_level";
	public const string LETHAL_MOVE_DAMAGE_LEVEL = "nanmu_level";
	public const string LETHAL_MOVE_STURN_LEVEL = "nansa_level";
	public const string COMBO = "combo";
	public const string NANMU = "nanmu";
	public const string NANSA = "nansa";
	public const string EVASION = "evasion";
}

public class StoreConstant{
    public const string GUN = "gun";
    public const string GLOVE = "glove";
    public const string SHOES = "shoes";
    public const string SHIRT = "shirt";
    public const string ACC = "acc";
    public const string CURRENT_MONEY = "current_money";	
		
	/// <summary>
	/// Lowercases the name; the five equipment kinds get a "current_" prefix, so "Gun" gives
	/// "current_gun_level" and "shotgun_attack" gives "shotgun_attack_level". Item.CreateKey uses
	/// the same scheme, so InitItemLevel reads the same key that Item.SetLevel writes.
	/// </summary>
	public static string GetCurrentLevelName(string item) {
		string lowerItem = item.ToLower();
		switch(lowerItem){
        case GUN:
        case GLOVE:
        case SHIRT:
        case SHOES:
        case ACC:
            return "current_"+lowerItem + "_level";  
		default:
			return lowerItem + "_level";
		}
	}
	
	/// <summary>
	/// ("shotgun", "attack") gives "shotgun_attack_level".
	/// </summary>
	public static string GetCurrentLevelName(string item1, string item2) {
		return GetCurrentLevelName(item1 + "_" + item2);
	}
}


[System.SerializableAttribute]
public class ItemManager{
    public const int ITEM_PROPERTY_NUM = 5;
    
    public List<EventFunction> eventQueue = new List<EventFunction>();
    public StoreEvent storeEvent;
    
    public int rankCount;
    /// <summary>
    /// Textures keyed by item name plus a 1-based index, such as "gun1" and "gun2".
    /// </summary>
    Dictionary<string, Texture2D> imgCash = new Dictionary<string, Texture2D>();
    Dictionary<string,int> maxItemLevelTable = new Dictionary<string,int>();
	Dictionary<string,int> limitItemLevelTable = new Dictionary<string,int>();
    /// <summary>
    /// Current level of each item name, filled by InitLevel and raised by Upgrade.
    /// </summary>
    public Dictionary<string,int> currentItemTable= new Dictionary<string,int>();
    /// <summary>
    /// Every parsed item at every level, keyed by MakeItemKey.
    /// </summary>
    Dictionary<string,Item> items = new Dictionary<string,Item>();
    
    private Item currentItem = null;
    private Item selectItem = null;
    public StoreStatus errorStatus;
	
	/// <summary>
	/// Static, so it is shared by all instances; Close sets it back to null.
	/// </summary>
	public static Dictionary<string,string> registeredPropertyNames;
	
	/// <summary>
	/// Counts how many of the 120 keys "Rank_s1" to "Rank_s120" hold 0.
	/// </summary>
	public ItemManager() {
        for (int i = 1; i <= 120; i++) {
            if (BinaryPref.GetInt("Rank_s" + i) == 0) {
                rankCount++;
            }
        }
	}
    
    /// <summary>
    /// Throws KeyNotFoundException for a name LoadCache did not store.
    /// </summary>
    public Texture2D GetTexture(string textureName) {
        return imgCash[textureName];
    }
    
    /// <summary>
    /// Numbers the textures in the order LoadAll returns them; loading again overwrites the same
    /// keys.
    /// </summary>
    public void LoadCache(string itemName) {
        UnityEngine.Object[] loadResources = Resources.LoadAll("store/new_img/" + itemName, typeof(Texture2D));
        int num = 1;
        foreach(Texture2D texture2D in loadResources) {
            imgCash[itemName + (num++)] = texture2D;
        }
    }

    public void InitImageCache() {

        LoadCache(StoreConstant.GUN);
        LoadCache(StoreConstant.GLOVE);
        LoadCache(StoreConstant.SHOES);
        LoadCache(StoreConstant.SHIRT);
        LoadCache(StoreConstant.ACC);
        
    }

    /// <summary>
    /// Trims the name before the lookup; a missing name throws with its hash code rather than the
    /// name.
    /// </summary>
    public int GetItemLevel(string itemName) {
        itemName = itemName.Trim();
        int level;
        if(currentItemTable.TryGetValue(itemName,out level)) {
            return level;
        }
        throw new Exception("Don't exist itemName in currentItemTable : " + itemName.GetHashCode());
        
    }
    
    /// <summary>
    /// Each InitItemLevel call below needs its stored level's item from ParseConfig, or FindItem
    /// throws; Flush persists any defaults written.
    /// </summary>
    public void InitLevel() {
        InitImageCache();
        
        InitItemLevel(StoreConstant.GUN);
        InitItemLevel(StoreConstant.GLOVE);
        InitItemLevel(StoreConstant.SHOES);
        InitItemLevel(StoreConstant.SHIRT);
        InitItemLevel(StoreConstant.ACC);
        
		InitItemLevel(StoreController.SHOTGUN_ATTACK);
		InitItemLevel(StoreController.SHOTGUN_COOLDOWN);
		InitItemLevel(StoreController.SHOTGUN_BLOWUP);
		InitItemLevel(StoreController.MACHINEGUN_ATTACK);
		InitItemLevel(StoreController.MACHINEGUN_COOLDOWN);
		InitItemLevel(StoreController.MACHINEGUN_STURN);
		InitItemLevel(StoreController.NANSA);
		InitItemLevel(StoreController.NANMU);
		InitItemLevel(StoreController.COMBO);
		InitItemLevel(StoreController.EVASION);
		Debug.Log(StoreController.EVASION);
		
        BinaryPref.Flush();
    }
	
	public void InitItemLevel(string itemName) {
	    string key = StoreConstant.GetCurrentLevelName(itemName);
	    int level = BinaryPref.GetInt(key);
		// A stored 0 is treated as unset, and level 1 is written back.
		if(level == 0) {
			level = 1;
			BinaryPref.SetInt(key, level);								
		}

		SetItemLevel(itemName, level);
	}


    
    /// <summary>
    /// Records the level, then Item.Update pushes that level's property values and stores the level
    /// under the item's key.
    /// </summary>
    public void SetItemLevel(string itemName, int level) {
        if(currentItemTable.ContainsKey(itemName)) {
            currentItemTable[itemName] = level;
        }
        else {
            currentItemTable.Add(itemName, level);
        }
        FindItem(itemName, level).Update();
    }
    
    /// <summary>
    /// At max level the item for level+1 was never parsed, so this throws; IsUpgrade checks IsMax
    /// first to avoid that.
    /// </summary>
    public Item FindNextItem(string itemName) {
        try {
            return FindItem(itemName, currentItemTable[itemName] + 1);
        } catch (Exception e) {
            throw new Exception(e.Message + itemName + (currentItemTable[itemName] + 1));
        }
    }

	public bool IsAbleToPurchase(string itemName) {
		Item nextItem = FindNextItem(itemName);
		// Gold equal to the cost is enough.
		return (int)BinaryPref.GetInt(StoreController.CURRENT_GOLD) >= nextItem.cost;
	}
    
    /// <summary>
    /// Both indexers throw for a name that ParseConfig or InitLevel did not add.
    /// </summary>
    public bool IsMax(string itemName) {
        return maxItemLevelTable[itemName] == currentItemTable[itemName];
    }
    
    /// <summary>
    /// Leaves its result in errorStatus for Upgrade; selectItem is set only when the item is below
    /// max, and a null name gives None.
    /// </summary>
    public void IsUpgrade(string itemName) {
        if(itemName != null) {
            currentItem = FindCurrentItem(itemName);
            if(IsMax(itemName)) {
                errorStatus = StoreStatus.MaxLevel;
            }else {
                Item nextItem = FindNextItem(itemName);
                selectItem = nextItem;
                if(nextItem.cost > BinaryPref.GetInt(StoreController.CURRENT_GOLD)) {
                    errorStatus = StoreStatus.NoMoney;
                }else if(IsRankUpgrade(nextItem)) {
                    errorStatus = StoreStatus.Success;
                }else {
                    errorStatus = StoreStatus.RankError;
                }
            }
        }else {
            errorStatus = StoreStatus.None;
        }
    }

    /// <summary>
    /// Acts only after IsUpgrade reported Success, and it always clears the selection and status at
    /// the end, so a second call without a new IsUpgrade does nothing. Example: with 500 gold and a
    /// cost of 120, 380 is stored.
    /// </summary>
    public void Upgrade() {
        if(selectItem != null && errorStatus == StoreStatus.Success) {

            selectItem.Update();
            currentItemTable[selectItem.name]++;
            int currentGold = BinaryPref.GetInt(StoreController.CURRENT_GOLD) - selectItem.cost;
            BinaryPref.SetInt(StoreController.CURRENT_GOLD, currentGold);
            BinaryPref.Flush();
			
			int level = currentItemTable[selectItem.name];
			string userType = null;
			// Device codes 0, 1 and 2 map to user-type strings; any other value leaves userType
			// null.
			int deviceType = RalratiaBinding.checkDevice();
			switch(deviceType) {
			case 0:
				userType = "Normal";
			    break;
			case 1:
				userType = "JB_NORMAL";
                break;
			case 2:
				userType = "JB_CRACKER";
				break;
			}
			
			var maxStage = CommonPref.GetInt("MaxStage");
			var stage = maxStage.ToString();
			// Skills use the name as given in the event name, the equipment kinds map to fixed
			// stat names, and everything else, such as shotgun_attack, becomes "02_Shop_Weapon_"
			// plus the name.
			switch(selectItem.name.ToLower()) {
					case "nansa" :
					case "nanmu" :
					case "combo" :
					case "evasion" :
						RalratiaBinding.flurrySendData("02_Shop_Skill_" + selectItem.name, "User Type", userType, "Stage", stage);
					break;
					case "gun" :
						RalratiaBinding.flurrySendData("02_ShopEquipItem_RemoteAttack", "User Type", userType, "Stage", stage);
					break;
					case "glove" :
						
						RalratiaBinding.flurrySendData("02_ShopEquipItem_ClosedAttack", "User Type", userType, "Stage", stage);
					break;
					case "shoes" :
						RalratiaBinding.flurrySendData("02_ShopEquipItem_HP", "User Type", userType, "Stage", stage);
					break;
					case "shirt" :
						RalratiaBinding.flurrySendData("02_ShopEquipItem_Defense", "User Type", userType, "Stage", stage);
					break;
					case "acc" :
						RalratiaBinding.flurrySendData("02_ShopEquipItem_Critical", "User Type", userType, "Stage", stage);
					break;
					default :
						RalratiaBinding.flurrySendData("02_Shop_Weapon_" + selectItem.name, "User Type", userType, "Stage", stage);
					break;
				}
        }
        selectItem = null;
        errorStatus = StoreStatus.None;
    }

    public Item FindCurrentItem(string itemName) {
        return FindItem(itemName, currentItemTable[itemName]);
    }

    private bool IsRankUpgrade(Item item) {
        return true;
    }
	
	/// <summary>
	/// Replaces the static table; at each closing Property tag it registers the most recently read
	/// ValueName with its ValueType. Read moves onto the text node, and ReadString returns its
	/// content. A repeated ValueName makes RegisteredItemProperty throw.
	/// </summary>
	public void RegisterPropertyNames(string content) {
		registeredPropertyNames = new Dictionary<string,string>();
        XmlReader itemReader = new XmlTextReader(new StringReader(content.Trim()));
		string typeName = null;
		string valueName = null;
		while (itemReader.Read()) {
            switch (itemReader.NodeType) {
                case XmlNodeType.Element:
					switch(itemReader.Name) {
                        case "ValueName" :
							itemReader.Read();
							valueName = itemReader.ReadString();
                        break;
                        case "ValueType" :
							itemReader.Read();
							typeName = itemReader.ReadString();
                        break;
                    } 
                break;
                case XmlNodeType.EndElement:
					if(itemReader.Name == "Property") {
						RegisteredItemProperty(valueName, typeName);
					}
                break;
			}
		}
	}
	
	/// <summary>
	/// After this, AddProperty fails until RegisterPropertyNames runs again.
	/// </summary>
	public void Close() {
		registeredPropertyNames = null;
	}
    
    /// <summary>
    /// Collects the fields of the current Item element and creates the item at its closing tag. Up
    /// to ITEM_PROPERTY_NUM property slots come from PropertyName0..4 and PropertyValue0..4; a slot
    /// is used only when both parts are non-empty, and a failing property is logged and skipped.
    /// Max levels are fixed afterwards, whatever the XML says.
    /// </summary>
    public void ParseConfig(string content) {
        XmlReader itemReader = new XmlTextReader(new StringReader(content.Trim()));

        string itemName = null;
        int itemLevel = 0;
        int itemCost = 0;
        int rankNum = 0;
        string[] names = new string[ITEM_PROPERTY_NUM];
        string[] values = new string[ITEM_PROPERTY_NUM];

        while (itemReader.Read()) {
            switch (itemReader.NodeType) {
            case XmlNodeType.Element:
                switch(itemReader.Name){
                case "PropertyList":
                    break;
                case "Name":
                    itemReader.Read();
                    itemName = itemReader.ReadString();
                    break;
                case "Rank":
                    itemReader.Read();
                    rankNum = int.Parse(itemReader.ReadString());
                    break;
                case "Level":
                    itemReader.Read();
                    itemLevel = int.Parse(itemReader.ReadString());
                    break;
                case "Cost":
                    itemReader.Read();
                    itemCost = int.Parse(itemReader.ReadString());
                    break;
                default:
                    // The element name picks the slot, so PropertyValue3 fills values[3].
                    for (int i = 0; i < ITEM_PROPERTY_NUM; i++) {
                        if (itemReader.Name == ("PropertyName" + i)) {
                            itemReader.Read();
                            names[i] = itemReader.ReadString();
                            break;
                        }
                    }
                    for (int i = 0; i < ITEM_PROPERTY_NUM; i++) {
                        if (itemReader.Name == ("PropertyValue" + i)) {
                            itemReader.Read();
                            values[i] = itemReader.ReadString();
                            break;
                        }
                    }
                    break;
                }
                break;
            case XmlNodeType.EndElement:
                    if (itemReader.Name == "Item") {
                        Item item = AddItem(itemName, itemLevel, itemCost);
                        item.rankNum = rankNum;
                        // rankNum is reset so that an item without a Rank element gets 0.
                        rankNum = 0;
                        // The break leaves the switch, so combo items get no properties.
                        if(StoreController.COMBO == itemName) {
                            break;
                        }
                        for (int i = 0; i < ITEM_PROPERTY_NUM; i++) {
                            if (string.IsNullOrEmpty(names[i]) || string.IsNullOrEmpty(values[i])) {
                                continue;
                            }
                            try{
                                ItemProperty itemProperty = item.AddProperty(names[i]);
                                itemProperty.SetContent(values[i]);
                            }catch(Exception e) {
                                Debug.Log(e);
                            }
                        }
                        names[0] = null;
                        names[1] = null;
                        values[0] = null;
                        values[1] = null;
                    }
                break;
            }
        }
		// Equipment tops out at 40; weapon upgrades and skills top out at 9.
		maxItemLevelTable[StoreConstant.GUN] = 40;
        maxItemLevelTable[StoreConstant.GLOVE] = 40;
        maxItemLevelTable[StoreConstant.SHOES] = 40;
        maxItemLevelTable[StoreConstant.SHIRT] = 40;
        maxItemLevelTable[StoreConstant.ACC] = 40;
		
		maxItemLevelTable[StoreController.SHOTGUN_COOLDOWN] = 9;
		maxItemLevelTable[StoreController.SHOTGUN_ATTACK] = 9;
		maxItemLevelTable[StoreController.SHOTGUN_BLOWUP] = 9;
		maxItemLevelTable[StoreController.MACHINEGUN_COOLDOWN] = 9;
		maxItemLevelTable[StoreController.MACHINEGUN_ATTACK] = 9;
		maxItemLevelTable[StoreController.MACHINEGUN_STURN] = 9;
		maxItemLevelTable[StoreController.COMBO] = 9;
		maxItemLevelTable[StoreController.NANSA] = 9;
		maxItemLevelTable[StoreController.NANMU] = 9;
		maxItemLevelTable[StoreController.EVASION] = 9;
    }
	
	public void RegisteredItemProperty(string itemName, string typeName) {
		if(registeredPropertyNames == null) {
			registeredPropertyNames = new Dictionary<string, string>();
		}
		// Each property name may be registered once; a second registration throws.
		if(!registeredPropertyNames.ContainsKey(itemName)) {
			registeredPropertyNames.Add(itemName, typeName);
		}else {
			throw new Exception("Ducplicate item name : " + itemName);
		}
	}
	
    public Item FindItem(string name, int level) {
		Item item;
		// ("gun", 3) looks up "gun_3".
		if(items.TryGetValue(MakeItemKey(name, level), out item)) {
			return item;
		}
		
        throw new Exception("Can't Find " + name + " level " + level);
    }
	
	public string MakeItemKey(string name, int level) {
		return name + "_" + level;
	}
	
    public Item AddItem(string name, int level, int cost) {
		string key = MakeItemKey(name,level);
		// A name and level pair that is already present throws.
		if(!items.ContainsKey(key)){
            Item item = new Item(name, level, cost);
            items.Add(key, item);
            return item;
		}
        throw new Exception("Can't Find " + name + " level " + level);
    }
}

public class Item{
    public List<ItemProperty> itemProperties;
    public int level;
    public string name;
    public int cost;
    /// <summary>
    /// Computed once in the constructor; it is the key that SetLevel writes and GetLevel reads.
    /// </summary>
    private string levelKey;
    public int rankNum = 0;
    public Item(string name, int level, int cost){
        this.name = name;
        this.level = level;
        this.cost = cost;
        levelKey = CreateKey();       
        GetLevel();
        itemProperties = new List<ItemProperty>();
    }
	/// <summary>
	/// Equipment kinds append the level, so "gun" at level 3 gives "gun3"; unlike CreateKey, this
	/// match is case-sensitive.
	/// </summary>
	public string GetRealName() {
		switch(name) {
		case StoreConstant.GUN:
		case StoreConstant.GLOVE:
		case StoreConstant.SHIRT:
		case StoreConstant.SHOES:
		case StoreConstant.ACC:
			return name + level;
		default:
			return name;
		}
	}
	/// <summary>
	/// Gives the real name, then each property on its own line.
	/// </summary>
	public string ToString() {
	    StringBuilder sb = new StringBuilder();
	    sb.Append(GetRealName());
	    sb.Append(Environment.NewLine);
	    foreach(ItemProperty itemProperty in itemProperties) {
	        sb.Append(itemProperty.ToString());
	        sb.Append(Environment.NewLine);
	    }
	    return sb.ToString();
	}
    public string CreateKey() {
        string lowerName = name.ToLower();
        switch(lowerName){
        case StoreConstant.GUN:
        case StoreConstant.GLOVE:
        case StoreConstant.SHIRT:
        case StoreConstant.SHOES:
		case StoreConstant.ACC:
            return "current_" + lowerName + "_level";
        default:
            return lowerName + "_level";
        }
    }

    /// <summary>
    /// Built from the same name and level that Equals compares, so equal items hash alike.
    /// </summary>
    public override int GetHashCode () {
        return (name + "_" + level).GetHashCode ();
    }

    public override bool Equals (System.Object _item) {
        Item item = _item as Item;
        if (item != null && level == item.level && name == item.name) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A property name may appear once per item, and its type comes from the static registered
    /// table; an unregistered name throws.
    /// </summary>
    public ItemProperty AddProperty(string name) {
        foreach(ItemProperty itemProperty in itemProperties){
            if (itemProperty.name == name) {
                throw new Exception("Error! Duplicate Item's peroprty name : " + name + " in " + this.name);
            }
        }
		string typeName = null;
		if(ItemManager.registeredPropertyNames.TryGetValue(name, out typeName)) {
	        ItemProperty itemProperty = new ItemProperty(name,typeName);
	        itemProperties.Add(itemProperty);
	        return itemProperty;
		}
		throw new Exception("Error! Don't Find Item Property Name : " + name + "\nFind RegisteredTypeNames.");
    }

    /// <summary>
    /// Pushes every property value, then stores this item's level under levelKey.
    /// </summary>
    public void Update() {
        UpdateItemProperty();
        SetLevel();
    }
    
    /// <summary>
    /// Sets the first property with a matching name; if there is none, it throws.
    /// </summary>
    public void Set(string name, object value) {
        foreach(ItemProperty itemProperty in itemProperties) {
            if (itemProperty.name == name) {
                itemProperty.Set(value);
                return;
            }
        }
        throw new Exception("Don't Match Item's Propertyy name : " + name);
    }

    public void UpdateItemProperty() {
        foreach(ItemProperty itemProperty in itemProperties) {
            itemProperty.Update();
        }
    }

    public void SetLevel() {
        BinaryPref.SetInt(levelKey, level);
    }

    public int GetLevel() {
        return BinaryPref.GetInt(levelKey);
    }

}
