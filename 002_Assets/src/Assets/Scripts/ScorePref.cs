/*
 * Keeps named string, int and float values in a static in-memory table that is loaded once from an
 * encrypted file in the user's Personal folder and written back only when Flush is called. The
 * static constructor reads the file, DES-decrypts its Base64 text and parses one "type,name,value"
 * record per line into the table. The Set, Get and Delete methods then work on the table alone,
 * under its SyncRoot lock. Flush turns the table back into the same record format, encrypts it
 * with the same key and overwrites the file, so changes made after the last Flush are lost when
 * the process ends.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
	
public class ScorePref {
    private const string password = "CHANGEME";
    private const string fileName = "Score";
 
    /// <summary>
    /// Maps each name to a boxed string, int or float, and its SyncRoot is the lock the accessors
    /// share.
    /// </summary>
    private static Hashtable valueTable;
    /// <summary>
    /// The same bytes serve as both DES key and IV, in Encrypt and in Decrypt.
    /// </summary>
    private static byte[] key;
    private static string fileLocation;
    
	public static void Main(string[] args) {
		
	}
 
    /// <summary>
    /// A missing file is created empty and leaves the table empty; any exception while loading,
    /// such as bad Base64, failed decryption or an unparsable number, clears the table so the store
    /// starts empty rather than half-filled.
    /// </summary>
    static ScorePref() {
        valueTable = new Hashtable();
        key = null;
        fileLocation = null;
 
        lock (valueTable.SyncRoot) {
            try {
                fileLocation = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileName);
                key = Encoding.ASCII.GetBytes(password);
                if (!File.Exists(fileLocation)) {
                    File.Create(fileLocation).Dispose();
                }
                else {
                    key = Encoding.ASCII.GetBytes(password);
                    // DES needs exactly 8 key bytes, so this is checked before the file is read.
                    if (key.Length != 8) {
                        throw new Exception("Invalid key. Key length must be 8 byte.");
                    }
 
                    FileStream fs = File.Open(fileLocation, FileMode.Open);
                    StreamReader sr = new StreamReader(fs);
                    string cypher_text = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();
                    // A file just created by the branch above is empty, so there is nothing to
                    // decrypt.
                    if (String.IsNullOrEmpty(cypher_text)) {
                        return;
                    }
 
                    string plain_text = Decrypt(cypher_text);
 
                    // Splitting on each newline character turns "\r\n" into an empty entry between
                    // records, and such entries fail the three-field test below and are skipped.
                    String[] valueStrings = plain_text.Split(System.Environment.NewLine.ToCharArray());
                    foreach(string valueString in valueStrings) {
                        // For example "i,best,120" gives the int 120 under "best"; a value
                        // containing a comma would add fields, which is why the Set methods reject
                        // commas.
                        String[] values = valueString.Split(new char[]{','});
                        if (values.Length == 3) {
                            if (values[0] == "s") {
                                valueTable[values[1]] = values[2];
                            }
                            else if (values[0] == "i"){
                                valueTable[values[1]] = int.Parse(values[2]);
                            }
                            else if(values[0] == "f") {
                                // Invariant culture matches how Flush writes floats, so "1.5"
                                // reads back the same under any locale.
                                valueTable[values[1]] = float.Parse(values[2], CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
            catch (Exception) {
                valueTable.Clear();
            }
        }
    }
 
    /// <summary>
    /// FlushFinalBlock writes the last padded block, and only Length bytes of GetBuffer are encoded
    /// because the buffer can be larger than the data.
    /// </summary>
    private static String Encrypt(String plain_text) {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        MemoryStream memStream = new MemoryStream();
        CryptoStream encStream = new CryptoStream(memStream, des.CreateEncryptor(key, key), CryptoStreamMode.Write);
 
        StreamWriter sw = new StreamWriter(encStream);
        sw.Write(plain_text);
        sw.Flush();
        encStream.FlushFinalBlock();
        sw.Flush();
 
        string cypher_text = Convert.ToBase64String(memStream.GetBuffer(), 0, (int)memStream.Length);
 
        sw.Close();
 
        return cypher_text;
    }
 
    /// <summary>
    /// Reverses Encrypt: decodes the Base64 and reads the plain text through a decrypting stream
    /// with the shared key and IV.
    /// </summary>
    private static String Decrypt(String cypher_text) {
        if (String.IsNullOrEmpty(cypher_text)) {
            throw new ArgumentNullException("The string which needs to be decrypted can not be null.");
        }
        if (key.Length != 8) {
            throw new Exception("Invalid key. Key length must be 8 byte.");
        }
 
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        MemoryStream memStream = new MemoryStream(Convert.FromBase64String(cypher_text));
        CryptoStream encStream = new CryptoStream(memStream, des.CreateDecryptor(key, key), CryptoStreamMode.Read);
        StreamReader sr = new StreamReader(encStream);
        string plain_text = sr.ReadToEnd();
 
        return plain_text;
    }
 
    /// <summary>
    /// A null or empty value is stored as the text "empty".
    /// </summary>
    public static void SetString(String name, String value) {
        lock (valueTable.SyncRoot) {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value)) {
                value = "empty";
            }
            if(name.Contains(",") || value.Contains(",")) {
                throw new Exception("name or value is containted ','.");
            }
            valueTable[name] = value;
        }
    }
 
    /// <summary>
    /// A missing name gives string.Empty; a name holding an int or float throws, as the getters
    /// never convert between types.
    /// </summary>
    public static String GetString(String name) {
        lock (valueTable.SyncRoot) {
            object obj = valueTable[name];
            if (obj==null) {
                return string.Empty;
            }
            else if(obj is String) {
                return (String)valueTable[name];
            }
            else {
                throw new Exception(name + "'s type isn't string.");
            }            
        }
    }
 
    /// <summary>
    /// Names must be non-empty and comma-free, because the file format separates fields with
    /// commas.
    /// </summary>
    public static void SetInt(String name, int value) {
        lock (valueTable.SyncRoot) {
            if (string.IsNullOrEmpty(name)) {
                throw new Exception(name + " is null or empty.");
            }
            if(name.Contains(",")) {
                throw new Exception(name + " is contained ','");
            }
            valueTable[name] = value;
        }
    }
 
    public static int GetInt(String name) {
        lock (valueTable.SyncRoot) {
            object obj = valueTable[name];
            if (obj==null) {
                return 0;
            }
            else if(obj is int) {
                return (int)valueTable[name];
            }
            else {
                throw new Exception(name + "'s type isn't int.");
            }
        }
    }
 
    public static void SetFloat(String name, float value) {
        lock (valueTable.SyncRoot) {
            if (string.IsNullOrEmpty(name)) {
                throw new Exception(name + " is null or empty.");
            }
            if(name.Contains(",")) {
                throw new Exception(name + " is contained ','");
            }
            valueTable[name] = value;
        }
    }
 
    /// <summary>
    /// A missing name gives 0, the same result as a stored 0.
    /// </summary>
    public static float GetFloat(String name) {
        lock (valueTable.SyncRoot) {
            object obj = valueTable[name];
            if (obj==null) {
                return 0;
            }
            else if(obj is float) {
                return (float)valueTable[name];
            }
            else {
                throw new Exception(name + "'s type isn't float.");
            }
        }
    }
 
    public static bool HasKey(String name) {
        return valueTable.ContainsKey(name);
    }
 
    /// <summary>
    /// Deleting, like setting, changes only the table until Flush rewrites the file.
    /// </summary>
    public static void DeleteKey(String name) {
        lock (valueTable.SyncRoot) {
            valueTable.Remove(name);
        }
    }
 
    public static void DeleteAll() {
        lock (valueTable.SyncRoot) {
            valueTable.Clear();
        }
    }
 
    /// <summary>
    /// Writes one record per entry, for example "f,speed,1.5", then returns the encrypted text that
    /// was written.
    /// </summary>
    public static String Flush() {
        lock (valueTable.SyncRoot) {
            String plainText = string.Empty;
            IDictionaryEnumerator iter = valueTable.GetEnumerator();
            while (iter.MoveNext()) {
                String key = (String)iter.Key;
                object value = iter.Value;
                String type = null;
                if (value is String) {
                    type = "s";
                }
                else if (value is int) {
                    type = "i";
                }
                else if(value is float) {
                    type = "f";
                }
                plainText += type + "," +  key + "," + Convert.ToString(value, CultureInfo.InvariantCulture) + System.Environment.NewLine;
            }
 
            string cypher_text = Encrypt(plainText);
			// Truncate opens the existing file and drops its old contents before the new text is
			// written.
			FileStream fs = File.Open(fileLocation, FileMode.Truncate);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(cypher_text);
            sw.Flush();
            sw.Close();
            return cypher_text;
        }
    }
}
