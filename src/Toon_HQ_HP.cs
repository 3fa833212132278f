/*
 * Spins its object about the world up axis by a third of a degree each frame.
 */
using UnityEngine;

[System.Serializable]
public class Toon_HQ_HP : MonoBehaviour
{
	public Toon_HQ_HP()
	{
	}
	public virtual void  Start()
	{
		
	}
	
	public virtual void  Update()
	{
		transform.eulerAngles = transform.eulerAngles + Vector3.up / 3;
	}
}
