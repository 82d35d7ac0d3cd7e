/*
 * Declares an empty Unity component and a plain class pairing a name with an integer.
 */
using System.IO.Compression;
using UnityEngine;

[System.Serializable]
public class RAMChecker : MonoBehaviour
{

}

public class DataClass
{
    public string name;
    public int ram;

    public DataClass(string _name, int _ram)
    {
        name = _name;
        ram = _ram;
    }
}
