using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class toon_collision_pnj_chat : MonoBehaviour {
	private GameObject ChatBoxPNJ;
	private GameObject TextPNJ;
	[System.NonSerialized]
	public static int dialogue_nb;
	
	/// <summary>
	/// Runs at load. It clears the "chat" flag and reloads the saved dialogue step, so a reload
	/// never starts frozen in a conversation.
	/// </summary>
	public virtual void Start () {
		
		// Set chat variable to 0 (player can walk)
		PlayerPrefs.SetInt("chat", 0);

		// Find dialogue sequence n°
		dialogue_nb = PlayerPrefs.GetInt("dialogue_nb");
		
		// Find chatbox objects
		ChatBoxPNJ = GameObject.Find("chat box PNJ");
		TextPNJ = GameObject.Find("PNJ Text");
		
		// Hide chatbox
		ChatBoxPNJ.GetComponent<Renderer>().enabled = false;
		TextPNJ.GetComponent<Renderer>().enabled = false;
		
			// Change text for dialogue sequence 0
			if (dialogue_nb == 0) {
				// Type Défi1 set to 6 is the only value that opens the quest dialogue; it also
				// gates clicks in OnMouseDown.
				if (PlayerPrefs.GetInt("Type Défi1") == 6) {
					TextPNJ.GetComponent<TextMesh>().text = "Soit le bienvenu Toon!\nJe t'appelle à l'aide";
				}
				else {
					TextPNJ.GetComponent<TextMesh>().text = "Soit le bienvenu Toon!";
				}
			}
	
	}
	
	public virtual void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "PNJ_bldg") {
			PlayerPrefs.SetInt("chat", 1);
			PlayerPrefs.SetInt("peut bouger", 0);
			
		// Show chatbox
		ChatBoxPNJ.GetComponent<Renderer>().enabled = true;
		TextPNJ.GetComponent<Renderer>().enabled = true;
		}
	}
	
	public virtual void OnMouseDown() {
		bool lastbox = true;
		// Only clicks on the visible chat box advance the dialogue. Any other click, or any other
		// Type Défi1 value, closes the box.
		if (this.name == "chat box PNJ" && ChatBoxPNJ.GetComponent<Renderer>().enabled == lastbox && PlayerPrefs.GetInt("Type Défi1") == 6) {
			dialogue_nb ++;

		// Check if objective is reached
		if (PlayerPrefs.GetInt("PNJ Défi1 Progression") == PlayerPrefs.GetInt("PNJ Défi1 Objectif")) {
			// When progression equals the objective, the dialogue jumps to the reward lines. A
			// fresh save starts progression at -1 (First_login_pseudo), so it plays the intro.
			dialogue_nb = 7;
		}

		// Save dialogue sequence n°
		PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);
		// This reads back the value just saved, so it equals dialogue_nb.
		int dialogue = PlayerPrefs.GetInt("dialogue_nb");

		if (dialogue == 1) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "car un cog est entré\ndans mon bâtiment";
		}
		else if (dialogue == 2) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "et a volé mon trophée\nen forme de cupcake";
		}
		else if (dialogue == 3) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "peux-tu m'aider à\nle lui reprendre?";
		}
		else if (dialogue == 4) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "C'était un loibot\nsi je me souviens bien";
		}
		else if (dialogue == 5) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Ramène-le moi quand tu\nl'auras trouvé, courage!";
		}
		else if (dialogue == 6) {

		// Turn off the chatbox
		ChatBoxPNJ.GetComponent<Renderer>().enabled = false;
		// The next click increments dialogue_nb from 5 to 6 again. The closing lines then repeat
		// and reset the quest keys each time.
		TextPNJ.GetComponent<Renderer>().enabled = false;

		// Player can go again
		PlayerPrefs.SetInt("chat", 0);
		PlayerPrefs.SetInt("peut bouger", 1);

		// Back to dialogue level 5, saved for the next visit too
		dialogue_nb = 5;
		PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);

			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Mon trophée... Vais-je\nle revoir un jour?";

		// Starting PNJ Défi 1

		PlayerPrefs.SetInt("Phase PNJ Défi1", 2);
		PlayerPrefs.SetString("PNJ Défi1 Type", "Loibot");
		PlayerPrefs.SetInt("PNJ Défi1 Nombre", 0);
		PlayerPrefs.SetInt("PNJ Défi1 Level", 0);
		PlayerPrefs.SetInt("PNJ Défi1 Progression", 0);
		PlayerPrefs.SetInt("PNJ Défi1 Objectif", 1);

		}
		else if (dialogue == 7) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Mais?! C'est mon trophée!\nTu l'as récupéré!";
		
		// A progression of -1 can never equal an objective of 0, so later clicks no longer jump
		// back to step 7.
		PlayerPrefs.SetInt("PNJ Défi1 Progression", -1);
		PlayerPrefs.SetInt("PNJ Défi1 Objectif", 0);

		}
		else if (dialogue == 8) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Génialissime! Merci de ton\naide précieuse";
		}
		else if (dialogue == 9) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "J'ai de quoi te\nrécompenser, tiens...";
		}
		else if (dialogue == 10) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "3 points de vie\nmaximum pour toi!";
		int laff = 3;
		// Adds 3 to the saved maximum and refills current health to it. For example, a maximum of
		// 15 becomes 18 and current health becomes 18.
		laff += PlayerPrefs.GetInt("Maximum Laff2");
		PlayerPrefs.SetInt("Maximum Laff2", laff);
		PlayerPrefs.SetInt("Current Laff2", laff);
		// The errand counts as done: the officer at Toon HQ takes it in.
		PlayerPrefs.SetInt("Progression Défi1", PlayerPrefs.GetInt("Objectif Défi1"));

		}
		else if (dialogue == 11) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Merci Toon, et que\nforce t'accompagne";
		}
		else if (dialogue == 12) {
			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "pour défendre Toontown\nde la menace COG.";
		}
		else if (dialogue == 13) {

		// Turn off the chatbox
		ChatBoxPNJ.GetComponent<Renderer>().enabled = false;
		TextPNJ.GetComponent<Renderer>().enabled = false;

		// Player can go again
		PlayerPrefs.SetInt("chat", 0);
		PlayerPrefs.SetInt("peut bouger", 1);

		// Back to dialogue level 12 (when speaking more than one time), saved for the next visit too
		dialogue_nb = 12;
		PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);

			// Change text
			TextPNJ.GetComponent<TextMesh>().text = "Toontown a besoin\nde Toons comme toi!";

		}
	
	
	}

	else {

				// Turn off the chatbox
		ChatBoxPNJ.GetComponent<Renderer>().enabled = false;
		TextPNJ.GetComponent<Renderer>().enabled = false;

		// Player can go again
		PlayerPrefs.SetInt("chat", 0);
		PlayerPrefs.SetInt("peut bouger", 1);	

	}

	}


	public virtual void Update () {

		int chat = PlayerPrefs.GetInt("chat");
		if (chat == 1) {
			// Face the hero
			float yaw = GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y - 90;
			Vector3 angles = ChatBoxPNJ.transform.eulerAngles;
			angles.y = yaw;
			ChatBoxPNJ.transform.eulerAngles = angles;
		}
	
	}
	
	public virtual void Main () {}
}
