/*
 * Sets the Heures and Minutes hands each frame from the local system clock, turning them about the
 * X axis.
 */
using UnityEngine;

[System.Serializable]
public class Horloge_Realtime : MonoBehaviour
{
	public Horloge_Realtime()
	{
	}
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		// Each hour is 30 degrees back from 270, so 3 o'clock or 15:00 gives 270 - 90 = 180.
		int calc_h = 270 - ((System.DateTime.Now.Hour % 12) * 30); 
		int calc_m = 270 - ( System.DateTime.Now.Minute * 6);
		GameObject.Find("Heures").transform.rotation = Quaternion.AngleAxis(calc_h, Vector3.right);
		GameObject.Find("Minutes").transform.rotation = Quaternion.AngleAxis(calc_m, Vector3.right);
	}
}
