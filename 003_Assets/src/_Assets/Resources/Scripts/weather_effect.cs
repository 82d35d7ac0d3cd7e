/*
 * Flickers a tinted overlay, with a matching sound, to simulate lightning. While fIs_Check is set,
 * FixedUpdate counts toward fCheck_RunTime and then, with even odds, either starts a strike
 * through Update_Init or keeps waiting. A strike runs one to three flashes, each dimming the tint
 * alpha to 0 and raising it back to 0.2, and then returns to waiting. bIs_Pause freezes the whole
 * cycle.
 */
using System;
using UnityEngine;

[Serializable]
public class weather_effect : MonoBehaviour
{
    public int nRun_Weather;
    public int nIs_Run_Count;
    public UnityEngine.Color myColor;
    public float fIsAdd_Alpha;
    public float fCheck_TimeVar;
    public float fCheck_RunTime;
    public bool fIs_Check;
    public bool bIs_Run;
    public bool bIsDark;
    public bool bIsBright;
    public UnityEngine.Material myMaterial;
    public UnityEngine.Transform myTrasform;
    public AudioPoolManager cAudioManager;
    public bool bIs_Pause;
    public virtual void Start()
    {
        myTrasform = ((Component)this).transform;
        myMaterial = ((Component)this).gameObject.renderer.material;
        myColor.r = 0.53f;
        myColor.g = 0.53f;
        myColor.b = 0.53f;
        myColor.a = 0.17f;
        fCheck_RunTime = 5f;
        fIsAdd_Alpha = 0.05f;
    }
	
    public virtual void FixedUpdate()
    {
        if (bIs_Pause)
        {
            return;
        }
        if (fIs_Check)
        {
            // Adding 0.038 per step against a limit of 5 means about 132 fixed steps per check.
            fCheck_TimeVar = fCheck_TimeVar + 3.800E-2f;
            if (!(fCheck_RunTime >= fCheck_TimeVar))
            {
                fCheck_TimeVar = 0f;
                fIs_Check = false;
                // Range(0, 2) yields 0 or 1, so a strike starts half the time.
                if (UnityEngine.Random.Range(0, 2) == 1)
                {
                    bIs_Run = true;
                }
                else
                {
                    fIs_Check = true;
                }
            }
        }
        if (bIs_Run)
        {
            bIs_Run = false;
            Update_Init();
        }
        if (bIsDark)
        {
            // From the starting alpha of 0.17, dimming takes four steps: 0.12, 0.07, 0.02, then
            // clamped to 0.
            myColor.a = myColor.a - fIsAdd_Alpha;
            if (myColor.a > 0f)
            {
                Update_myColor(myColor);
            }
            else
            {
                myColor.a = 0f;
                Update_myColor(myColor);
                bIsDark = false;
                // bIsBright is checked below in the same call, so brightening begins on this same
                // step.
                bIsBright = true;
            }
        }
        if (bIsBright)
        {
            myColor.a = myColor.a + fIsAdd_Alpha;
            if (myColor.a < 0.2f)
            {
                Update_myColor(myColor);
            }
            else
            {
                myColor.a = 0.2f;
                Update_myColor(myColor);
                bIsBright = false;
                nIs_Run_Count++;
                // Each finished flash counts once, and after nRun_Weather flashes the cycle goes
                // back to waiting.
                if (nIs_Run_Count < nRun_Weather)
                {
                    bIsDark = true;
                }
                else
                {
                    fIs_Check = true;
                }
            }
        }
    }
    
    public virtual void Update_Init()
    {
        // Range(1, 4) gives 1, 2 or 3 flashes, and that count also selects the sound clip.
        nRun_Weather = UnityEngine.Random.Range(1, 4);
        nIs_Run_Count = 0;
        bIsDark = true;
        if (nRun_Weather == 1)
        {
            cAudioManager.PlayFxM("lightning");
        }
        else 
        if (nRun_Weather == 2)
        {
            cAudioManager.PlayFxM("lightning2");
        }
        else
        {
            cAudioManager.PlayFxM("lightning3");
        }
    }
	
    /// <summary>
    /// Sets the flag and reapplies the current colour; the fade itself happens in FixedUpdate.
    /// </summary>
    public virtual void Update_IsBright(bool _bool)
    {
        bIsBright = _bool;
        myMaterial.SetColor("_TintColor", myColor);
    }
	
    public virtual void Update_IsDark(bool _bool)
    {
        bIsDark = _bool;
        myMaterial.SetColor("_TintColor", myColor);
    }
	
    public virtual void Update_myColor(UnityEngine.Color _color)
    {
        myMaterial.SetColor("_TintColor", _color);
    }
	
    public virtual void Main()
    {
    }
	
}
