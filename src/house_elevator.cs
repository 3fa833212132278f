/*
 * Runs an elevator car while this object touches a House_Elevator-tagged collider: each frame
 * Update sorts the height of Cube_003 into a floor band and moves Cube_003 and Toon_Prototype_1
 * together by 0.5 units. The bott, midd and topp flags are set by two-second coroutines, and a
 * band whose flag is unset holds the car still. The car rises to the top band and then descends.
 * Below height 4 all flags reset, so the cycle starts again. Update also copies the saved count of
 * defeated cogs into the NB_Cog text.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class house_elevator : MonoBehaviour
{
	/// <summary>
	/// Set to 1 while a House_Elevator-tagged collider stays in contact and to 0 on exit; the car
	/// only moves while it is 1.
	/// </summary>
	public int elevator_go;
	public int elevator_floor;
	public int elevator_bott;
	public int elevator_midd;
	public int elevator_topp;
	public house_elevator()
	{
	}
	public virtual void  Start()
	{
		elevator_floor = 0;
	}
	
	public virtual void  OnCollisionStay(Collision col)
	{
       	string tag_name = col.gameObject.tag;
		if (tag_name == "House_Elevator")
		{
			elevator_go = 1;
		}
	}
	
	public virtual void  OnCollisionExit(Collision col)
	{
       	string tag_name = col.gameObject.tag;
		if (tag_name == "House_Elevator")
		{
			elevator_go = 0;
		}
	}
	
	/// <summary>
	/// Each coroutine raises its flag two seconds after it starts; until then Update keeps choosing
	/// the waiting branch, so the car pauses about two seconds in that band.
	/// </summary>
	public virtual IEnumerator  elevator_bottom()
	{
		yield return new WaitForSeconds(2);
		elevator_bott = 1;
	}
	
	public virtual IEnumerator  elevator_mid()
	{
		yield return new WaitForSeconds(2);
		elevator_midd = 1;
	}
	
	public virtual IEnumerator  elevator_top()
	{
		yield return new WaitForSeconds(2);
		elevator_topp = 1;
		// Clearing bott here makes the car pause again in the bottom band on the way down.
		elevator_bott = 0;
	}
	
	public virtual void  Update()
	{
		GameObject.Find("NB_Cog").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("Nombre de Cogs battus").ToString();
		if (elevator_go == 1)
		{
			// Bands by Cube_003 height: below 4 is -1, below 220 is 0, below 420 is 1, and 420 or
			// more is 2; for example, y = 300 gives floor 1.
			if (GameObject.Find("Cube_003").transform.position.y < 4)
			{
				elevator_floor = -1;
			}
			else if (GameObject.Find("Cube_003").transform.position.y < 220)
			{
				elevator_floor = 0;
			}
			else if (GameObject.Find("Cube_003").transform.position.y < 420)
			{
				elevator_floor = 1;
			}
			else if (GameObject.Find("Cube_003").transform.position.y >= 420)
			{
				elevator_floor = 2;
			}
			// The wait checks come before the topp check, so an unset flag for the current band
			// stops movement in either direction.
			if (elevator_floor == 0 && elevator_bott != 1)
			{
				StartCoroutine(elevator_bottom());
			}
			else if (elevator_floor == 1 && elevator_midd != 1)
			{
				StartCoroutine(elevator_mid());
			}
			else if (elevator_floor == 2 && elevator_topp != 1)
			{
				StartCoroutine(elevator_top());
			}
			else if (elevator_floor == - 1 && elevator_topp == 1)
			{
				StartCoroutine(elevator_bottom());
				elevator_bott = 0;
				elevator_midd = 0;
				elevator_topp = 0;
			}
			else if (elevator_topp == 1)
			{
				// Car and toon shift by the same 0.5 per frame, not scaled by frame time, so the
				// toon rides along and the speed follows the frame rate.
				Vector3 cube_pos = GameObject.Find("Cube_003").transform.position;
				cube_pos.y = cube_pos.y - 0.5f;
				GameObject.Find("Cube_003").transform.position = cube_pos;
				Vector3 toon_pos = GameObject.Find("Toon_Prototype_1").transform.position;
				toon_pos.y = toon_pos.y - 0.5f;
				GameObject.Find("Toon_Prototype_1").transform.position = toon_pos;
			}
			else
			{
				Vector3 cube_pos = GameObject.Find("Cube_003").transform.position;
				cube_pos.y = cube_pos.y + 0.5f;
				GameObject.Find("Cube_003").transform.position = cube_pos;
				Vector3 toon_pos = GameObject.Find("Toon_Prototype_1").transform.position;
				toon_pos.y = toon_pos.y + 0.5f;
				GameObject.Find("Toon_Prototype_1").transform.position = toon_pos;
			}
		}
	}
}
