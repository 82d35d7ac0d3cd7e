/*
 * One combo row read by XmlParse.CreateComboList: level, id and damage text.
 */
using UnityEngine;

public class StoreCombo
{
    public int level;
    public string id;
    public string damage;
}
