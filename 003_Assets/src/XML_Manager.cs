using UnityEngine;
using System;
using System.Xml.Serialization;


[System.Serializable]
//스킬사용 리포트정보
public class REFORT_SKILL {
    public string[] szName;//사용된 스킬의 이름
    public int[] nCount;//사용된 스킬의 횟수
    /// <summary>
    /// Both arrays are allocated at a fixed 100 entries. szName[i] and nCount[i] describe the same
    /// skill, so keep them the same length. Unused slots stay null and 0.
    /// </summary>
    public REFORT_SKILL () {
        szName = new string[100];
        nCount = new int[100];
    }
}

/// <summary>
/// Holds only data with no initial values, so every field starts at 0 until it is assigned or
/// loaded.
/// </summary>
[System.Serializable]
public class Attack_Information
{
    public float fLong_Attack;  //키보드 장집공격 대기시간정보
    public float fShort_Attack;  //키보드 근접공격 발동시간정보
    public float nShotgun_Pow;    //Shot Gun 계뎍 위력정보
    public float nMgun_Pow;   //Machine Gun 계뎍 위력정보
    public int nExtra_SF;  //Extra Mode에 SKILL_FOURTH 연사속도
    public int nExtra_MS;  //Extra Mode에 MISSILE 연사속도
    public float fExtra_SC;  //Extra Mode에 SKILL_CHARGE  연사속도
    public float fExtra_MC;  //Extra Mode에 MISSILE_CHARGE 연사속도
    public int nExtra_SPI;
    public int nExtra_LB;
    public float fExtra_SD;  //Extra Mode에 SUPER_DEFENCE 연사속도
    public float fExtra_MD;  //Extra Mode에 MISSILE_DELAY 연사속도
    public float fExtre_CI;   //Extra Mode에 COOLTIME_INCREASEMENT 연사속도
    public int nExtra_SGD;  //Extra Mode에 SUPER_GUARD 연사속도
}
