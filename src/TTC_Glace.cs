/*
 * Spawns one Glace copy at this object's pose on start, then another each time the heal_spawn
 * preference is 1 and a countdown runs out.
 */
using UnityEngine;

[System.Serializable]
public class TTC_Glace : MonoBehaviour
{
	private int position;
	public GameObject Glace;
	private int spawn;
	private float minuteur;
	
	public TTC_Glace()
	{
		minuteur = 2;
	}
	
	public virtual void  Start()
	{
		Instantiate(Glace, transform.position, transform.rotation);
	}
	
	public virtual void  Update()
	{
		if (PlayerPrefs.GetInt("heal_spawn") == 1)
		{
			minuteur -= Time.deltaTime;
			if (minuteur < 0)
			{
				Instantiate(Glace, transform.position, transform.rotation);
				// The integer overload gives a next delay of 2, 3 or 4 seconds, and clearing the
				// flag freezes the countdown until heal_spawn is set to 1 again.
				minuteur = Random.Range(2, 5);
				PlayerPrefs.SetInt("heal_spawn", 0);
			}
		}
	}
}
