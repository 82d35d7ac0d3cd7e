/*
 * Plays a pooled legacy particle burst once per activation. Setting im_work makes the next Update
 * apply minE/maxE emission and enable rendering. After the emitter's minEnergy seconds, it stops
 * and zeroes emission, parks the object at z 100 and clears both flags so the object can be
 * reused.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class particle_onoff : MonoBehaviour
{	
    public ParticleRenderer render;
    public ParticleEmitter emi;
	
	public bool im_work=false;
	public bool im_ready=false;
	public float my_time=0.0f;
	
	public float minE = 50;
	public float maxE = 50;
	
	public Transform my_transform;



	public virtual void Start () 
	{
		my_transform = transform;
	}


	public virtual void Update ()
	{
		if(im_work==true)
		{
			if(im_ready==false)
			{
				im_ready = true;
				my_time=Time.time;
				
				emi.minEmission = minE;
                emi.maxEmission = maxE;
				render.enabled=true;
				emi.emit=true;
			}else
			{
				// The lifetime comes from this GameObject's own particleEmitter, not from emi.
				if(Time.time >= my_time+particleEmitter.minEnergy)
				{
					im_work = false;
					im_ready=false;
					
					emi.emit=false;
					render.enabled=false;
					emi.minEmission = 0;
                	emi.maxEmission = 0;	
					my_transform.position = new Vector3(0,0,100);
				}
			}
		}
	}
}
