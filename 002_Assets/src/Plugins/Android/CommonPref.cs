/*
 * Keeps values shared by the whole game in one DES-encrypted, Base64 text file with a backup copy,
 * using the same line format and cipher as BinaryPref. After SetPath, Load reads the file or its
 * backup and parses it into a static table. Load then runs Verify, unless the data failed to
 * decode. Each Flush stamps a fresh SID into both PlayerPrefs and the file before Save rewrites
 * it. Verify resets the table when that SID or the device UUID no longer match. BinaryPref routes
 * its "gold" value here.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;

public class CommonPref
{
	public static string errorTrace = string.Empty;
	
	public static bool isSave = false;
	
	private static string directoryPath = string.Empty;
	
	/// <summary>
	/// Shared entries (string, int or float). Also the lock object; Verify's SetString and Save
	/// take it again while Load holds it, which works because C# locks are reentrant.
	/// </summary>
	private static Dictionary<string, object> valueTable = new Dictionary<string, object>();
	
	private const string password = "CHANGEME";
	/// <summary>
	/// Filled by Load; Encrypt and Decrypt use it as both DES key and IV, so Load must run before
	/// any Flush.
	/// </summary>
	private static byte[] key = null;
	private const string  fileName = "SirDeathCommon";
	private const string bak = ".backup";
	private const bool   isCrypt = true;
	/// <summary>
	/// Set by GetPath; Flush and Save use this path.
	/// </summary>
	private static string fileLocation = null;

    /// <summary>
    /// Resets the table when the stored UUID differs from this device's, or when the file's SID
    /// differs from the one in PlayerPrefs. The backup, copied before the last Flush changed the
    /// SID, carries the previous SID and is reset if it gets loaded. On a new file the stored UUID
    /// is empty, so it differs from any non-empty device UUID.
    /// </summary>
    private static void Verify()
    {
        if (RalratiaBinding.getDeviceUUID() != GetString("UUID")||PlayerPrefs.GetString("SID") != GetString("SID"))
        {
            valueTable.Clear();
            SetString("UUID", RalratiaBinding.getDeviceUUID());
            Flush();
        }
    }

	/// <summary>
	/// Also updates fileLocation as a side effect, so calling Exists alone already sets the path
	/// that Save writes to.
	/// </summary>
	private static string GetPath()
	{
			fileLocation = Path.Combine(directoryPath,fileName);

			return fileLocation;
	}
	
		public static void SetPath(String path)
		{
			directoryPath = path;
		}
	
		public static bool Exists()
		{
			lock(valueTable)
			{
				return File.Exists(GetPath());
			}
		}



		public static void Load()
		{
			string cipherText = string.Empty;
			fileLocation = GetPath();
			
			lock(valueTable)
			{
				try
				{
					valueTable.Clear();
	
					key = System.Text.Encoding.ASCII.GetBytes(password);
					
					if(key.Length != 8)
					{
						throw new Exception("Invalid key. Key length must be 8 byte.");
					}
					
					// OpenOrCreate leaves an empty file on a first run, so Save's Truncate can
					// open it later.
					FileStream file = File.Open(fileLocation, FileMode.OpenOrCreate);
					
					StreamReader sr = new StreamReader(file);
					
					cipherText = sr.ReadToEnd();
					sr.Close();
					
					file.Close();
					
					//check
					if(String.IsNullOrEmpty(cipherText) || cipherText.Trim().Length == 0)
	                {
	    	            if (File.Exists(fileLocation + bak))
	                    {	
							file = File.Open(fileLocation + bak, FileMode.Open);	                                       
							
							sr = new StreamReader(file);
							
							cipherText = sr.ReadToEnd();
							
							sr.Close();
							
							file.Close();
	                    }
	                }
					
					string plainText = Decrypt(cipherText);

					// Splitting on '\r' and '\n' separately yields empty entries between CRLF
					// pairs; the three-field check drops them along with malformed lines, and a
					// bad number throws into the catch below.
					string[] valuelist = plainText.Split(Environment.NewLine.ToCharArray());
	
					foreach(string nextValue in valuelist)
					{
						
						string[] valueInfo = nextValue.Split(',');
						
						if(valueInfo.Length == 3)
						{
							
							if(valueInfo[0] == "s")
								valueTable[valueInfo[1]] = valueInfo[2];
							else if(valueInfo[0] == "i")
								valueTable[valueInfo[1]] = int.Parse(valueInfo[2]);
							else if(valueInfo[0] == "f")
								valueTable[valueInfo[1]] = float.Parse(valueInfo[2], CultureInfo.InvariantCulture);
						}
					}
				}
				catch(System.Exception e)
				{
					// When the file had content that failed to decode or parse, the table stays
					// empty and Verify is skipped. When there was no content at all (Decrypt
					// throws on empty input), control falls through to Verify, which writes a
					// fresh file.
					errorTrace = e.ToString();
					if(!String.IsNullOrEmpty(cipherText) && cipherText.Trim().Length != 0)
					{
						valueTable.Clear();
						return;
					}
				}
                Verify();
			}
		}
		
		/// <summary>
		/// UTF-8 text goes through DES with the key as both key and IV; only Length bytes of the
		/// buffer are Base64-encoded, since GetBuffer can be longer.
		/// </summary>
		private static string Encrypt(String plain_text)
		{	
			DESCryptoServiceProvider de = new DESCryptoServiceProvider();
			
			MemoryStream mStream = new MemoryStream();
			
			CryptoStream cStream = new CryptoStream(mStream, de.CreateEncryptor(key, key), CryptoStreamMode.Write);
			
			StreamWriter sWriter = new StreamWriter(cStream);
			
			sWriter.Write(plain_text);
			
			sWriter.Flush();
			
			cStream.FlushFinalBlock();
			
			sWriter.Flush();
			
			string cipher_text = Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);
			
			sWriter.Close();
			
			return cipher_text;
		}
		
		/// <summary>
		/// Throws on empty text and on a bad key length; a wrong key or damaged data surfaces as an
		/// exception from the read, which Load catches.
		/// </summary>
		private static string Decrypt(string cypher_text)
		{	
			if(string.IsNullOrEmpty(cypher_text))
			{
				throw new ArgumentNullException("The string which needs to be decrypted can not be null.");
			}
			
			if(key.Length != 8)
			{
				throw new Exception("Invalid key. Key length must be 8 byte.");
			}
			
			DESCryptoServiceProvider de = new DESCryptoServiceProvider();
			
			MemoryStream mStream = new MemoryStream(Convert.FromBase64String(cypher_text));
			
			CryptoStream cStream = new CryptoStream(mStream, de.CreateDecryptor(key, key), CryptoStreamMode.Read);
			
			// Read the data out of the crypto stream.
			StreamReader sReader = new StreamReader(cStream);
			
			return sReader.ReadToEnd();
		}
		
		/// <summary>
		/// Changes an existing entry only, converting value to the type already stored: an int
		/// entry given "7" becomes int 7. Missing keys throw "Not Exist".
		/// </summary>
		public static void Set(string name, string value)
		{
			lock(valueTable)
			{
				if(string.IsNullOrEmpty(name)||string.IsNullOrEmpty(value))
				{
					throw new System.Exception("name or value is null or empty.");
				}
				
				if(name.Contains(",")||value.Contains(","))
				{
					throw new System.Exception("name or value is containted ','.");		
				}
				
				object val;
				if(valueTable.TryGetValue(name, out val))
				{
					if(val is float)
					{
						valueTable[name] = float.Parse(value);
					}
					else if(val is int)
					{
						valueTable[name] = int.Parse(value);
					}
					else if(val is string)
					{
						valueTable[name] = value;
					}
					else
					{
						throw new System.Exception("Not Exist");
					}
				}
				else
				{
					throw new System.Exception("Not Exist");
				}
			}
		}
		
		public static void SetString(string name, string value)
		{
			lock(valueTable)
			{
				// Commas and empty values are refused, since each entry is saved as one
				// comma-separated line and reloaded only when it splits into exactly three fields.
				if(string.IsNullOrEmpty(name)||string.IsNullOrEmpty(value))
				{
					throw new System.Exception("name or value is null or empty.");
				}
				
				if(name.Contains(",")||value.Contains(","))
				{
					throw new System.Exception("name or value is containted ','.");		
				}
				
				valueTable[name] = value;
			}
		}

		/// <summary>
		/// A missing name gives an empty string; a non-string entry throws.
		/// </summary>
		public static string GetString(string name)
		{
			lock(valueTable)
			{
				object value;
				
				if(!valueTable.TryGetValue(name, out value))
				{
					return string.Empty;
				}
				
				if(!(value is string))
				{
					throw new System.Exception(name+"'s type isn't int.");
				}
				
				return (string)value;
			}
		}
		
		public static void SetInt(string name, int value)
		{
			lock(valueTable)
			{
				if(string.IsNullOrEmpty(name))
				{
					throw new System.Exception(name+" is null or empty.");
				}
				
				if(name.Contains(","))
				{
					throw new System.Exception(name+" is contained ','");				
				}
				
				valueTable[name] = value;
			}
		}
		
		/// <summary>
		/// A missing name gives 0; a non-int entry throws.
		/// </summary>
		public static int GetInt(string name)
		{
			lock(valueTable)
			{
				object value;
				
				if(!valueTable.TryGetValue(name, out value))
				{
					return 0;
				}
				
				if(!(value is int))
				{
					throw new System.Exception(name+"'s type isn't int.");
				}
				
				return (int)value;
			}
		}
		
		public static void SetFloat(string name, float value)
		{
			lock(valueTable)
			{
				if(string.IsNullOrEmpty(name))
				{
					throw new System.Exception(name+" is null or empty.");
				}
				
				if(name.Contains(","))
				{
					throw new System.Exception(name+" is contained ','");				
				}
				
				valueTable[name] = value;
			}
		}
		
		public static float GetFloat(string name)
		{
			lock(valueTable)
			{
				object value;
				
				if(!valueTable.TryGetValue(name, out value))
				{
					return 0.0f;
				}
				
				if(!(value is float))
				{
					throw new System.Exception(name+"'s type isn't int.");
				}
				
				return (float)value;
				
			}
		}
		
		public static bool HasKey(string name)
		{
			return valueTable.ContainsKey(name);
		}
		
		public static void DeleteKey(string name)
		{
			lock(valueTable)
			{
				valueTable.Remove(name);
			}
		}
		
		public static void DeleteAll()
		{
			lock(valueTable)
			{
				valueTable.Clear();
			}
		}
		
		public static void Flush()
		{
			
			// Backs up the current file first. It then stamps a new SID from the current tick
			// count into PlayerPrefs and the table before saving, so the file and PlayerPrefs hold
			// the SID that Verify checks on the next Load. Exceptions from Save are dropped.
			if(File.Exists(fileLocation)) File.Copy(fileLocation,fileLocation + bak, true);
			
			try
			{
				String str = DateTime.Now.Ticks.ToString();
				PlayerPrefs.SetString("SID", str);
				SetString("SID", str);
				
				GC.Collect(0);
				
				Save();
			}
			catch (System.Exception)
			{
			}

		}
		

		private static StringBuilder sb;
		
		/// <summary>
		/// Writes every entry as "type,name,value" with invariant-culture numbers, encrypts the
		/// text and replaces the file's contents; Truncate requires the file that Load created.
		/// </summary>
		public static void Save()
		{
			lock(valueTable)
			{
				string plainText = string.Empty;
				
				sb = new StringBuilder(7000);
				
				IDictionaryEnumerator valuelist = (IDictionaryEnumerator)valueTable.GetEnumerator();
				
				while(valuelist.MoveNext())
				{
					string key = (string)valuelist.Key;
					object value = valuelist.Value;
					
					string valueType=null;
					
					if(value is string)
						valueType = "s";
					else if(value is int)
						valueType = "i";
					else if(value is float)
						valueType = "f";
					
					
					sb.Append(valueType);
					sb.Append(",");
					sb.Append(key);
					sb.Append(",");
					sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
					sb.Append(Environment.NewLine);
				}
				plainText = sb.ToString();
				string cipherText = Encrypt(plainText);
				
	
				FileStream file = File.Open(fileLocation, FileMode.Truncate);			
				
				
				StreamWriter sw = new StreamWriter(file);
				
				sw.Write(cipherText);
				sw.Flush();
				
				sw.Close();
			}
		}
}
