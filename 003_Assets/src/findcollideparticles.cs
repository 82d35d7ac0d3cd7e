/*
 * Each frame, particles whose energy exceeds burstEnergy are dropped from the emitter, spawning
 * explosionObject at their position when set, and the survivors are copied into a shorter array
 * and written back.
 */
using UnityEngine;

public class findcollideparticles : MonoBehaviour {
public float burstEnergy=10;
public Transform explosionObject;
public void  LateUpdate (){
    Particle[] p = particleEmitter.particles;
    int last = 0;
    // Holds indices of kept particles; last counts them.
    int[] alist = new int[p.Length];

     for (int i = 0; i < particleEmitter.particleCount; i++)
	 {
        // Energy equal to burstEnergy still survives.
        if (p[i].energy<=burstEnergy)
        {
            alist[last] = i; //list arbitraria di particelle energia 
            last++;
        }
        else{
            p[i].color= Color.yellow; 
            if(explosionObject) Instantiate (explosionObject, p[i].position, Quaternion.identity);
        }
	  }
   

    // With 5 particles and 2 above the threshold, last is 3.
    Particle[] alist2 = new Particle[last];
    
     for (int j = 0; j < last; j++)
	  {
        alist2[j] = p[alist[j]]; //questo refresha alist2 con le particelle sopravvissute
	  }

    particleEmitter.particles = alist2;
    
     }
}
