/*
 * Rewrites the challenge-page labels for challenge 1 each frame from saved preferences. The
 * objective text is built either from a cog-defeat goal or from the current step of an NPC errand.
 * The reward text is chosen by reward type.
 */
using UnityEngine;

[System.Serializable]
public class toon_book_defis : MonoBehaviour
{
	public toon_book_defis()
	{
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		int type;
		int cible;
		// When Défi1_PNJ_tosee is empty the label shows a cog-defeat goal chosen by Type Défi1;
		// any other value shows an NPC step chosen by Phase PNJ Défi1.
		if (PlayerPrefs.GetString("Défi1_PNJ_tosee") == string.Empty)
		{
			// Types 2 and 3 build identical text, and types 4 and 5 add a minimum cog level. With
			// any other type value the label keeps its previous text. For example, type 4 with
			// goal 5, level 3 and progress 2 reads Vaincre 5 Cogs, de niveau 3 ou plus, A Toontown
			// Central, 2 sur 5 vaincus, each part on its own line.
			type = PlayerPrefs.GetInt("Type Défi1");
			if (type == 1)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Vaincre " + PlayerPrefs.GetInt("Objectif Défi1") + " Cogs\nA Toontown Central\n" + PlayerPrefs.GetInt("Progression Défi1") + " sur " + PlayerPrefs.GetInt("Objectif Défi1") + " vaincus";
			}
			else if (type == 2)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Vaincre " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s\nA Toontown Central\n" + PlayerPrefs.GetInt("Progression Défi1") + " sur " + PlayerPrefs.GetInt("Objectif Défi1") + " vaincus";
			}
			else if (type == 3)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Vaincre " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s\nA Toontown Central\n" + PlayerPrefs.GetInt("Progression Défi1") + " sur " + PlayerPrefs.GetInt("Objectif Défi1") + " vaincus";
			}
			else if (type == 4)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Vaincre " + PlayerPrefs.GetInt("Objectif Défi1") + " Cogs\nde niveau " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " ou plus\nA Toontown Central\n" + PlayerPrefs.GetInt("Progression Défi1") + " sur " + PlayerPrefs.GetInt("Objectif Défi1") + " vaincus";
			}
			else if (type == 5)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Vaincre " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s\nde niveau " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " ou plus\n A Toontown Central\n" + PlayerPrefs.GetInt("Progression Défi1") + " sur " + PlayerPrefs.GetInt("Objectif Défi1") + " vaincus";
			}
		}
		else
		{
			// Phases other than 1 and 2 leave the label as it was.
			cible = PlayerPrefs.GetInt("Phase PNJ Défi1");
			if (cible == 1)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma";
			}
			else if (cible == 2)
			{
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Récupérer le trophée de\nTerry Toir sur un loibot";
			}
		}
		// Type 2 uses singular wording when Récompense1 is 1 and plural otherwise, and type 3
		// shows a fixed +3 without reading Récompense1. Any other type leaves the reward label
		// unchanged.
		int type_recomp = PlayerPrefs.GetInt("Type Récompense1");
		if (type_recomp == 1)
		{
			GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Récompense : Image Numéro " + PlayerPrefs.GetInt("Récompense1") + " de la série";
		}
		else if (type_recomp == 2)
		{
			if (PlayerPrefs.GetInt("Récompense1") == 1)
			{
				GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Récompense : +" + PlayerPrefs.GetInt("Récompense1") + " Point de vie Max";
			}
			else
			{
				GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Récompense : +" + PlayerPrefs.GetInt("Récompense1") + " Points de vie Max";
			}
		}
		else if (type_recomp == 3)
		{
			GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Récompense : +3 Points de vie Max";
		}
	}
}
