/*
 * Holds one named setting with a fixed value type and writes it to BinaryPref under its name. A
 * caller builds it from a type name, fills it with Set or SetContent, then calls Update to save
 * it. Set needs the exact type, and SetContent parses text into that type.
 */
using UnityEngine;
using System;

public class ItemProperty
{
	private Type type;	//System.Int32, System.String
	public string name;
	public object value;

	public ItemProperty (string name, string typeName)
	{
		// The short names "int", "float" and "string" map to their System types; any other name is
		// looked up with Type.GetType.
		switch (typeName) {
		case "int":
			type = typeof(System.Int32);
			break;
		case "float":
			type = typeof(System.Single);
			break;
		case "string":
			type = typeof(System.String);
			break;
		default:
			type = System.Type.GetType (typeName);
			break;
		}
		this.name = name;
	}

	public string ToString ()
	{
		return name + " : " + value;
	}

	public void Set (object value)
	{
		// The runtime types must match exactly, so a boxed int given to a float property throws
		// rather than converting.
		if (type == value.GetType ()) {
			this.value = value;	
		} else {
			throw new Exception ("Don't Match Type type : " + type + "\n " + value.GetType ());
		}
	}

	public void SetContent (string value)
	{
		// Text that fails to parse throws with the property name as the message; for types other
		// than int and float, the raw string is stored.
		switch (type.ToString ()) {
		case "System.Int32":
			int _int = 0;
			if (int.TryParse (value, out _int)) {
				this.value = _int;
			} else {
				throw new Exception (name);
			}
			break;
		case "System.Single":
			float _float = 0;
			if (float.TryParse (value, out _float)) {
				this.value = _float;
			} else {
				throw new Exception (name);
			}
			break;
		default:
			this.value = value;
			break;
		}
	}

	public void Update ()
	{
		// Only int, float and string values can be saved; any other type throws.
		if (type == typeof(System.Int32)) {
			BinaryPref.SetInt (name, (int)value);
		} else if (type == typeof(System.Single)) {
			BinaryPref.SetFloat (name, (float)value);
		} else if (type == typeof(System.String)) {
			BinaryPref.SetString (name, (string)value);
		} else {
			throw new Exception ("XXXXXXX");
		}
	}
}
