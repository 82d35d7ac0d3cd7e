/*
 * Drives a ten-segment health gauge and a ten-segment special gauge from values kept in
 * PlayerPrefs. Start seeds hp_total and hp_now at 100, sp_total at 100 and sp_now at 0, and caches
 * the two saved scores. Each Update reads the keys back, turns each ratio into a percentage, and
 * sends change_num to ten child objects, each covering a 10-percent band. Update also refills
 * sp_now by 1.5 per second until it reaches sp_total and writes it back, so any other code writing
 * these keys changes what the gauges show.
 */
using UnityEngine;

[System.Serializable]
public class plane_ui : MonoBehaviour {
	public int before_score;
	public int before_score2;

	// Use this for initialization
	public virtual void Start () {
		// GetInt returns 0 when the key has never been saved.
		before_score = PlayerPrefs.GetInt("score");
		before_score2 = PlayerPrefs.GetInt("score2");
		PlayerPrefs.SetFloat("hp_total", (float)100);
		PlayerPrefs.SetFloat("hp_now", (float)100);
		PlayerPrefs.SetFloat("sp_total", (float)100);
		PlayerPrefs.SetFloat("sp_now", (float)0);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		float hp_bottom, hp_top, score;

		hp_bottom = PlayerPrefs.GetFloat("hp_total");
		hp_top = PlayerPrefs.GetFloat("hp_now");
		// With hp_total at 0 the ratio becomes infinite, filling every segment, or NaN when hp_now
		// is also 0, which fails every test below.
		score = ((hp_top / hp_bottom) * (float)100 );
		
		// Find runs every frame, and each path must exist under this object or the SendMessage
		// calls below fail on a null reference.
		Transform x = this.transform.Find("body_total/ui_total/Hp_1") as Transform;
		Transform x1 = this.transform.Find("body_total/ui_total/Hp_2") as Transform;
		Transform x2 = this.transform.Find("body_total/ui_total/Hp_3") as Transform;
		Transform x3 = this.transform.Find("body_total/ui_total/Hp_4") as Transform;
		Transform x4 = this.transform.Find("body_total/ui_total/Hp_5") as Transform;
		Transform x5 = this.transform.Find("body_total/ui_total/Hp_6") as Transform;
		Transform x6 = this.transform.Find("body_total/ui_total/Hp_7") as Transform;
		Transform x7 = this.transform.Find("body_total/ui_total/Hp_8") as Transform;
		Transform x8 = this.transform.Find("body_total/ui_total/Hp_9") as Transform;
		Transform x9 = this.transform.Find("body_total/ui_total/Hp_10") as Transform;
		
		// Each segment spans 10 percent mapped to 0..5, with full ones getting the int 5 and the
		// rest a float. E.g. score 35: segments 1 to 3 get 5, segment 4 gets (35-30)/2 = 2.5,
		// segment 5 gets (35-40)/2 = -2.5, and higher segments go further negative.
		if(score >= 10)
			x.SendMessage("change_num", (int)5);
		else
			x.SendMessage("change_num", score/2);
			
		if(score >= 20)
			x1.SendMessage("change_num", (int)5);
		else
			x1.SendMessage("change_num", (score-10)/2);
			
		if(score >= 30)
			x2.SendMessage("change_num", (int)5);
		else
			x2.SendMessage("change_num", (score-20)/2);
			
		if(score >= 40)
			x3.SendMessage("change_num", (int)5);
		else
			x3.SendMessage("change_num", (score-30)/2);
		
		if(score >= 50)
			x4.SendMessage("change_num", (int)5);
		else
			x4.SendMessage("change_num", (score-40)/2);
		
		if(score >= 60)
			x5.SendMessage("change_num", (int)5);
		else
			x5.SendMessage("change_num", (score-50)/2);
		
		if(score >= 70)
			x6.SendMessage("change_num", (int)5);
		else
			x6.SendMessage("change_num", (score-60)/2);

		if(score >= 80)
			x7.SendMessage("change_num", (int)5);
		else
			x7.SendMessage("change_num", (score-70)/2);

		if(score >= 90)
			x8.SendMessage("change_num", (int)5);
		else
			x8.SendMessage("change_num", (score-80)/2);

		if(score >= 100)
			x9.SendMessage("change_num", (int)5);
		else
			x9.SendMessage("change_num", (score-90)/2);
		/////////////////////////////////////////////////////////////////////////////
		
		float bar_bottom, bar_top, score2;
		bar_bottom = PlayerPrefs.GetFloat("sp_total");
		bar_top = PlayerPrefs.GetFloat("sp_now");
		// score2 is taken before the refill below, so the gauge shows the value from before this
		// frame's refill.
		score2 = (bar_top / bar_bottom) * (float)100;
		
		// Nothing clamps after the addition, so sp_now can end slightly above sp_total, giving
		// score2 above 100 and every segment full.
		if(bar_top >= bar_bottom)
		{
		}
		else
		{
			// At 1.5 units per scaled second, an empty 100-point bar fills in about 67 seconds.
			bar_top = bar_top + Time.deltaTime*1.5f;
			PlayerPrefs.SetFloat("sp_now", bar_top);
		}
		
		Transform y = this.transform.Find("body_total/ui_total/Sp_1") as Transform;
		Transform y1 = this.transform.Find("body_total/ui_total/Sp_2") as Transform;
		Transform y2 = this.transform.Find("body_total/ui_total/Sp_3") as Transform;
		Transform y3 = this.transform.Find("body_total/ui_total/Sp_4") as Transform;
		Transform y4 = this.transform.Find("body_total/ui_total/Sp_5") as Transform;
		Transform y5 = this.transform.Find("body_total/ui_total/Sp_6") as Transform;
		Transform y6 = this.transform.Find("body_total/ui_total/Sp_7") as Transform;
		Transform y7 = this.transform.Find("body_total/ui_total/Sp_8") as Transform;
		Transform y8 = this.transform.Find("body_total/ui_total/Sp_9") as Transform;
		Transform y9 = this.transform.Find("body_total/ui_total/Sp_10") as Transform;
		
		// Same 10-percent banding as the health gauge, applied to the Sp_1 to Sp_10 children.
		if(score2 >= 10)
			y.SendMessage("change_num", (int)5);
		else
			y.SendMessage("change_num", score2/2);
			
		if(score2 >= 20)
			y1.SendMessage("change_num", (int)5);
		else
			y1.SendMessage("change_num", (score2-10)/2);
			
		if(score2 >= 30)
			y2.SendMessage("change_num", (int)5);
		else
			y2.SendMessage("change_num", (score2-20)/2);
			
		if(score2 >= 40)
			y3.SendMessage("change_num", (int)5);
		else
			y3.SendMessage("change_num", (score2-30)/2);
		
		if(score2 >= 50)
			y4.SendMessage("change_num", (int)5);
		else
			y4.SendMessage("change_num", (score2-40)/2);
		
		if(score2 >= 60)
			y5.SendMessage("change_num", (int)5);
		else
			y5.SendMessage("change_num", (score2-50)/2);
		
		if(score2 >= 70)
			y6.SendMessage("change_num", (int)5);
		else
			y6.SendMessage("change_num", (score2-60)/2);

		if(score2 >= 80)
			y7.SendMessage("change_num", (int)5);
		else
			y7.SendMessage("change_num", (score2-70)/2);

		if(score2 >= 90)
			y8.SendMessage("change_num", (int)5);
		else
			y8.SendMessage("change_num", (score2-80)/2);

		if(score2 >= 100)
			y9.SendMessage("change_num", (int)5);
		else
			y9.SendMessage("change_num", (score2-90)/2);
		
		
	}
}
