/*
 * A class whose only member is a private string field, name.
 */
using UnityEngine;

public class Property
{
	private string name;
}
