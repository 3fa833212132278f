/*
 * Moves this object on start to one of five fixed points, each picked with equal chance.
 */
using UnityEngine;

[System.Serializable]
public class glace_position : MonoBehaviour
{
	private int position;
	public glace_position()
	{
	}
	public virtual void  Start()
	{
		// The integer overload excludes the upper bound, so the result is 1 to 5 and one of the
		// branches always runs.
		position = Random.Range(1, 6);
		if (position == 1)
		{
			// Each point is written at half scale and doubled, so point 1 lands at (220, 10,
			// 1200).
			transform.position = new Vector3(110, 5, 600) * 2;
		}
		else if (position == 2)
		{
			transform.position = new Vector3(300, 25, 528) * 2;
		}
		else if (position == 3)
		{
			transform.position = new Vector3(600, 25, 775) * 2;
		}
		else if (position == 4)
		{
			transform.position = new Vector3(600, 30, 400) * 2;
		}
		else if (position == 5)
		{
			transform.position = new Vector3(500, 5, 140) * 2;
		}
	}
	
	public virtual void  Update()
	{
	}
}
