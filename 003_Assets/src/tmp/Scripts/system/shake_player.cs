/*
 * Jitters shake_me's local x and y on each physics step while a timed window lasts, then resets
 * its local position to zero.
 */
using UnityEngine;
[System.Serializable]
public class shake_player : MonoBehaviour
{
	 public float shake=1;
	 public float shakeAmount=0.02f;
	 public float shaketime;
	 public float limit_time;
	 
	 public float decreaseFactor=1;
	
	 public Transform shake_me;
	 public virtual void FixedUpdate()
	{
		if(shaketime > 0)//振動値が送られてきたら起動
		{
			// A request becomes an absolute end time and is then cleared; for example, shaketime
			// 0.5 at time 10 shakes until 10.5.
			limit_time = Time.time + shaketime;
			shaketime = 0;
		}

		if(limit_time > Time.time)//振動実行
		{
			Vector3 vector3_x = shake_me.localPosition;
			vector3_x.x = Random.insideUnitSphere.x * shakeAmount;
			shake_me.localPosition = vector3_x;
			
			Vector3 vector3_y = shake_me.localPosition;
			vector3_y.y = Random.insideUnitSphere.y * shakeAmount;
			shake_me.localPosition = vector3_y;
		}
		else
		{
			limit_time = 0;
			shake_me.localPosition =  new Vector3(0, 0, 0);//範囲外に弾き出された場合0に戻る
		}
		
		
	}
	
	public virtual void Main () {
		
	}
}
