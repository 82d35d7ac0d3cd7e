/*
 * Serializable pair holding a name string and an ID string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ENameData {
	public string eName;
	public string eID;
	
public ENameData( string _name, string _id )	
	{
	eName = _name;
	eID = _id;
	}
}
