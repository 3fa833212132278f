/*
 * Counts collected tokens into a jellybean reward kept in PlayerPrefs, stuns the player on cog
 * hits through a shared counter, and moves the rigidbody with the arrow keys while the game is on
 * and no stun is running. Update drags the camera after the model, and LateUpdate then fixes its
 * angle. The 308th token loads the results scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class maze_game : MonoBehaviour {

	public int i;

	// Use this for initialization
	public void Start()
	{
		// A game that ended during a stun left the flag set: each game starts unstunned.
		PlayerPrefs.SetInt("stunned_mazegame", 0);
	}

	/// <summary>
	/// Unity runs a trigger message that returns IEnumerator as a coroutine, so the three-second
	/// wait before the scene change does not stall the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Maze_Token")
		{
			i = i + 1;
			Destroy(col.gameObject);

			// Only an exact count of 308 finishes; it pays a flat 40 instead of 308/10 = 30.
			if (i == 308)
			{
				PlayerPrefs.SetInt("Jellys_Win", 40);
				yield return new WaitForSeconds(3);
				UnityEngine.SceneManagement.SceneManager.LoadScene("Tramway_Results");
			}
			else
			{
			// Integer division pays one jellybean per ten tokens, rewritten on each pickup so the
			// stored reward is always current; 57 tokens give 5.
			PlayerPrefs.SetInt("Jellys_Win", i/10);
			}
		}
	}

	public void OnCollisionEnter(Collision col)
	{
		// Each hit starts its own Wait coroutine; the flag counts the stuns still running, so the
		// stun ends two seconds after the last hit.
		if (col.gameObject.tag == "Cog")
		StartCoroutine(Wait());
	}

	public void Update()
	{
	// Input and the token display are only processed while game_on is 1. The stun flag lives in
	// PlayerPrefs, so Start clears what a game that ended during a stun left behind.
	if (PlayerPrefs.GetInt ("game_on") == 1) {
			GameObject.Find("Nb").GetComponent<GUIText>().text = (i).ToString();

			if (PlayerPrefs.GetInt("stunned_mazegame") == 0)
			{
		if (Input.GetKey(KeyCode.UpArrow))
		{
			// Every arrow key pushes along this object's own right axis at speed 100; the keys
			// differ only in the model's facing and how the camera follows.
			var move = transform.right * 100;
			// The vertical part keeps the current fall speed and lowers it by a further 9.81 for
			// each frame the key is held.
			move.y = GetComponent<Rigidbody>().velocity.y -9.81f;
			GetComponent<Rigidbody>().velocity = move;
			GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
			GetComponent<Animation>().Play("ArmatureAction");
			// Facing about the downward axis is Up 180, Down 0, Right 90 and Left 270 degrees.
			GameObject.Find ("Toon_Prototype_1").transform.rotation = Quaternion.AngleAxis(180,Vector3.down);
			// The camera moves one axis at a time, rereading its position in between, to sit 50
			// units along x from the model, level on z and 250 above it.
			var camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.x = GameObject.Find ("Toon_Prototype_1").transform.position.x+50;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.z = GameObject.Find ("Toon_Prototype_1").transform.position.z;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.y = GameObject.Find ("Toon_Prototype_1").transform.position.y+250;
			GameObject.Find ("Main Camera").transform.position = camPos;
			
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			GetComponent<Animation>().Play("ArmatureAction");
			var move = transform.right * 100;
			move.y = GetComponent<Rigidbody>().velocity.y -9.81f;
			GetComponent<Rigidbody>().velocity = move;
			GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
			GameObject.Find ("Toon_Prototype_1").transform.rotation = Quaternion.AngleAxis(0,Vector3.down);
			var camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.x = GameObject.Find ("Toon_Prototype_1").transform.position.x+50;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.z = GameObject.Find ("Toon_Prototype_1").transform.position.z;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.y = GameObject.Find ("Toon_Prototype_1").transform.position.y+250;
			GameObject.Find ("Main Camera").transform.position = camPos;
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			GetComponent<Animation>().Play("ArmatureAction");
			var move = transform.right * 100;
			move.y = GetComponent<Rigidbody>().velocity.y -9.81f;
			GetComponent<Rigidbody>().velocity = move;
			GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
			GameObject.Find ("Toon_Prototype_1").transform.rotation = Quaternion.AngleAxis(90,Vector3.down);
			// Right and Left set only x and z, so the camera keeps its last height.
			var camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.x = GameObject.Find ("Toon_Prototype_1").transform.position.x+50;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.z = GameObject.Find ("Toon_Prototype_1").transform.position.z;
			GameObject.Find ("Main Camera").transform.position = camPos;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			GetComponent<Animation>().Play("ArmatureAction");
			var move = transform.right * 100;
			move.y = GetComponent<Rigidbody>().velocity.y -9.81f;
			GetComponent<Rigidbody>().velocity = move;
			GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
			GameObject.Find ("Toon_Prototype_1").transform.rotation = Quaternion.AngleAxis(270,Vector3.down);
			var camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.x = GameObject.Find ("Toon_Prototype_1").transform.position.x+50;
			GameObject.Find ("Main Camera").transform.position = camPos;
			camPos = GameObject.Find ("Main Camera").transform.position;
			camPos.z = GameObject.Find ("Toon_Prototype_1").transform.position.z;
			GameObject.Find ("Main Camera").transform.position = camPos;
		}
		// Any held key, not only an arrow, skips this branch; with none held, horizontal motion
		// stops and the idle animation plays.
		if (!Input.anyKey)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(0,-9.81f,0);
			GetComponent<Animation>().Stop("ArmatureAction");
			GetComponent<Animation>().Play("Idle");
		}
			}
		}
	}

	public IEnumerator Wait()
	{
		// Two hits half a second apart raise the count to 2; it falls to 1 at two seconds and to 0
		// at 2.5.
		PlayerPrefs.SetInt("stunned_mazegame", PlayerPrefs.GetInt("stunned_mazegame") + 1);
		yield return new WaitForSeconds(2);
		PlayerPrefs.SetInt("stunned_mazegame", PlayerPrefs.GetInt("stunned_mazegame") - 1);
	}

	public void LateUpdate()
	{
		// This runs after Update's camera moves, so the camera always ends the frame at the fixed
		// 80, -90, 0 angle.
		GameObject.Find("Main Camera").transform.rotation = Quaternion.Euler(new Vector3(80, -90, 0));
	}

}
