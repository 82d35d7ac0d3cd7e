/*
 * Shows a damage number of up to three digits by sliding the texture offset of one material per
 * digit along a number strip. Start must run first to copy each digit's material. Update_Num then
 * writes the leftmost digit to slot 0 and blanks the unused higher slots, so at least three
 * transforms are needed.
 */
using System;
using UnityEngine;

[System.Serializable]
public partial class DamageShow : MonoBehaviour
{
    public Transform[] NumTrans;
    public Material[] NumMat;
    public float[] Num_Pos;
    public int Input;
    public bool check;

    public virtual void Start()
    {
        NumMat = new Material[NumTrans.Length];
        Num_Pos = new float[NumTrans.Length];
        for (int i = 0; i < NumTrans.Length; i++)
            NumMat[i] = NumTrans[i].renderer.material;
    }

    public virtual void Update_Num(int _num)
    {
        int i = 0;
        if (_num < 0) return;
        // For 42, elen is 1, so slot 2 is blanked, slot 0 gets 0.4 and slot 1 gets 0.2.
        if (_num > 999) _num = 999;
        string str = _num.ToString();
        for (i = 0; i < str.Length; i++)
            Num_Pos[i] = Process_Num(str[i]);
        int elen = str.Length - 1;
        if (elen == 0)
        {
            NumMat[1].mainTextureOffset = new Vector2(1f, 0);
            NumMat[2].mainTextureOffset = new Vector2(1f, 0);
        }
        else if (elen == 1)
            NumMat[2].mainTextureOffset = new Vector2(1f, 0);
        for (i = 0; i < str.Length; i++)
            NumMat[i].mainTextureOffset = new Vector2(Num_Pos[i], 0);
    }

    // the digit's place on the number strip (ten digits, 0.1 each; 1 is blank)
    public virtual float Process_Num(char c)
    {
        return (c - '0') * 0.1f;
    }
}
