/*
 * On start, places Toon_Prototype_1 at one of five fixed spawn points picked at random, each point
 * with its own heading about the vertical axis.
 */
using UnityEngine;

[System.Serializable]
public class toon_spawn_point_ttc : MonoBehaviour
{
	/// <summary>
	/// Holds the chosen spawn index, 1 to 5, after Start; as a public field Unity serializes it,
	/// but Start overwrites any value set in the inspector.
	/// </summary>
	public int x;
	public toon_spawn_point_ttc()
	{
	}
	public virtual void  Start()
	{
		// The integer overload excludes 6, so every result matches one of the five branches.
		x = Random.Range(1, 6);
		if (x == 1)
		{
			GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(1440f, 76f, 1055f);
			// Setting eulerAngles replaces the whole rotation, so any earlier tilt is cleared and
			// only the Y heading remains, here 180 degrees.
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 180, 0);
		}
		else if (x == 2)
		{
			GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(1356f, 70f, 478f);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 210, 0);
		}
		else if (x == 3)
		{
			GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(774f, 30f, 440f);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 284, 0);
		}
		else if (x == 4)
		{
			GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(600f, 90f, 1055f);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 0, 0);
		}
		else if (x == 5)
		{
			GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(420f, 30f, 1420f);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 40, 0);
		}
	}
	
	public virtual void  Update()
	{
	}
}
