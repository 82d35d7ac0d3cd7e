/*
 * Loads the infoEnemy text resource when the component starts and scans it as XML, turning each
 * run of known tags into an EnemyData1 stored in sEnemyData1. Start must allocate the array before
 * XML_Reader runs, since the reader writes into it at index nCount. One working object collects
 * field values as their tags appear, and the keepground tag closes the record: it is stored,
 * nCount advances and a fresh object starts. Every parsed value is also printed to the console.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class XML_Read : MonoBehaviour
{
	public XmlDocument _XmlDocument;

	/// <summary>
	/// Filled from index 0 to nCount - 1; slots past that stay null.
	/// </summary>
	public EnemyData1[] sEnemyData1;

	/// <summary>
	/// Count of records stored so far; it is never reset here, so a second XML_Reader call appends
	/// after the earlier records.
	/// </summary>
	public int nCount;

	public virtual void Start()
	{
		// Capacity is fixed at 100 records and the reader does no bounds check, so more keepground
		// tags than that throw IndexOutOfRangeException.
		sEnemyData1 = new EnemyData1[100];
		XML_Reader();
	}

	public virtual void XML_Reader()
	{
		int fileNumber = UnityEngine.Random.Range(1, 31);
		fileNumber = 1;
		string fileSuffix = string.Empty + fileNumber;
		// Resources.Load returns null when no infoEnemy asset exists, and reading text would then
		// throw; the asset must be a TextAsset for the cast to succeed.
		XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(((TextAsset)Resources.Load("infoEnemy")).text));
		int enemyType = default(int);
		EnemyData1 enemyData = new EnemyData1();
		string[] values = null;
		// Visits every node in document order; only element names matched below do any work.
		while (xmlTextReader.Read())
		{
			string name = xmlTextReader.Name;
			if (name == "level")
			{
				// Steps from the opening tag to its text node, whose Value is the content;
				// ReadString then moves off that text so the closing tag, which carries the same
				// Name, is stepped over by the loop's next Read instead of being parsed again.
				xmlTextReader.Read();
				enemyData.nLevel = UnityBuiltins.parseInt(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.nLevel : " + enemyData.nLevel);
				xmlTextReader.ReadString();
			}
			else if (name == "enemy_name")
			{
				xmlTextReader.Read();
				enemyData.szEnemyName = xmlTextReader.Value;
				MonoBehaviour.print("_Temp.szEnemyName : " + enemyData.szEnemyName);
				xmlTextReader.ReadString();
			}
			else if (name == "id_name")
			{
				xmlTextReader.Read();
				enemyData.szId_Name = xmlTextReader.Value;
				MonoBehaviour.print("_Temp.szId_Name : " + enemyData.szId_Name);
				xmlTextReader.ReadString();
			}
			else if (name == "type")
			{
				xmlTextReader.Read();
				enemyData.szType = xmlTextReader.Value;
				MonoBehaviour.print("_Temp.szType : " + enemyData.szType);
				xmlTextReader.ReadString();
				// Maps the type text to a tier in enemyType: boss gives 2, elite 1, any other text
				// 0; the comparison is case-sensitive.
				if (enemyData.szType == "boss")
				{
					enemyType = 2;
				}
				else if (enemyData.szType == "elite")
				{
					enemyType = 1;
				}
				else
				{
					enemyType = 0;
				}
			}
			else if (name == "texture")
			{
				xmlTextReader.Read();
				enemyData.szTextureName = xmlTextReader.Value;
				MonoBehaviour.print("_Temp.szTextureName : " + enemyData.szTextureName);
				xmlTextReader.ReadString();
			}
			else if (name == "color")
			{
				xmlTextReader.Read();
				// Expects at least three comma-separated numbers, e.g. "1,0.5,0" gives (1, 0.5,
				// 0); fewer parts throw IndexOutOfRangeException and extra parts are ignored.
				values = xmlTextReader.Value.Split(",".ToCharArray());
				enemyData.vColor = new Vector3(UnityBuiltins.parseFloat(values[0]), UnityBuiltins.parseFloat(values[1]), UnityBuiltins.parseFloat(values[2]));
				MonoBehaviour.print("_Temp.vColor : " + enemyData.vColor);
				xmlTextReader.ReadString();
			}
			else if (name == "sacle")
			{
				xmlTextReader.Read();
				values = xmlTextReader.Value.Split(",".ToCharArray());
				enemyData.vScale = new Vector3(UnityBuiltins.parseFloat(values[0]), UnityBuiltins.parseFloat(values[1]), UnityBuiltins.parseFloat(values[2]));
				MonoBehaviour.print("_Temp.vScale : " + enemyData.vScale);
				xmlTextReader.ReadString();
			}
			else if (name == "shadow")
			{
				xmlTextReader.Read();
				values = xmlTextReader.Value.Split(",".ToCharArray());
				// Needs at least four comma-separated parts, or indexing values[3] throws.
				enemyData.vShadow = new Vector4(UnityBuiltins.parseFloat(values[0]), UnityBuiltins.parseFloat(values[1]), UnityBuiltins.parseFloat(values[2]), UnityBuiltins.parseFloat(values[3]));
				MonoBehaviour.print("_Temp.vShadow : " + enemyData.vShadow);
				xmlTextReader.ReadString();
			}
			else if (name == "speed")
			{
				xmlTextReader.Read();
				enemyData.fSpeed = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fSpeed : " + enemyData.fSpeed);
				xmlTextReader.ReadString();
			}
			else if (name == "attakground")
			{
				xmlTextReader.Read();
				enemyData.fAttackground = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fAttackground : " + enemyData.fAttackground);
				xmlTextReader.ReadString();
			}
			else if (name == "killground")
			{
				xmlTextReader.Read();
				enemyData.fKillground = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fKillground : " + enemyData.fKillground);
				xmlTextReader.ReadString();
			}
			else if (name == "attack")
			{
				xmlTextReader.Read();
				enemyData.fAttack = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fAttack : " + enemyData.fAttack);
				xmlTextReader.ReadString();
			}
			else if (name == "hp")
			{
				xmlTextReader.Read();
				enemyData.fHp = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fHp : " + enemyData.fHp);
				xmlTextReader.ReadString();
			}
			else if (name == "armor")
			{
				xmlTextReader.Read();
				enemyData.fArmor = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fArmor : " + enemyData.fArmor);
				xmlTextReader.ReadString();
			}
			else if (name == "down")
			{
				xmlTextReader.Read();
				// Only the exact lowercase text true sets the flag; True, 1 or any other text
				// gives false.
				if (xmlTextReader.Value == "true")
				{
					enemyData.bDown = true;
				}
				else
				{
					enemyData.bDown = false;
				}
				MonoBehaviour.print("_Temp.bDown : " + enemyData.bDown);
				xmlTextReader.ReadString();
			}
			else if (name == "comboCancle")
			{
				xmlTextReader.Read();
				enemyData.fComboCancle = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fComboCancle : " + enemyData.fComboCancle);
				xmlTextReader.ReadString();
			}
			else if (name == "push")
			{
				xmlTextReader.Read();
				if (xmlTextReader.Value == "true")
				{
					enemyData.bPush = true;
				}
				else
				{
					enemyData.bPush = false;
				}
				MonoBehaviour.print("_Temp.bPush : " + enemyData.bPush);
				xmlTextReader.ReadString();
			}
			else if (name == "throw")
			{
				xmlTextReader.Read();
				if (xmlTextReader.Value == "true")
				{
					enemyData.bThrow = true;
				}
				else
				{
					enemyData.bThrow = false;
				}
				MonoBehaviour.print("_Temp.bThrow : " + enemyData.bThrow);
				xmlTextReader.ReadString();
			}
			else if (name == "superarmor")
			{
				xmlTextReader.Read();
				enemyData.fSuperamor = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fSuperamor : " + enemyData.fSuperamor);
				xmlTextReader.ReadString();
			}
			else if (name == "money")
			{
				xmlTextReader.Read();
				enemyData.fMoney = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fMoney : " + enemyData.fMoney);
				xmlTextReader.ReadString();
			}
			else if (name == "keepmode")
			{
				xmlTextReader.Read();
				if (xmlTextReader.Value == "true")
				{
					enemyData.bKeepmode = true;
				}
				else
				{
					enemyData.bKeepmode = false;
				}
				MonoBehaviour.print("_Temp.bKeepmode : " + enemyData.bKeepmode);
				xmlTextReader.ReadString();
			}
			else
			{
				// Any node not matched above goes straight to the next Read.
				if (!(name == "keepground"))
				{
					continue;
				}
				xmlTextReader.Read();
				enemyData.fKeepground = UnityBuiltins.parseFloat(xmlTextReader.Value);
				MonoBehaviour.print("_Temp.fKeepground : " + enemyData.fKeepground);
				xmlTextReader.ReadString();
				// keepground ends a record: the current object is stored and replaced, so tags
				// after it fill the next record, and a field whose tag never appeared before it
				// keeps its default. Example: two enemies each ending in keepground leave nCount
				// at 2 with slots 0 and 1 filled; tags after the last keepground are never stored.
				sEnemyData1[nCount++] = enemyData;
				enemyData = new EnemyData1();
				MonoBehaviour.print("end");
			}
		}
	}

	public virtual void Main()
	{
	}
}
