/*
 * Rolls four random challenges when the scene starts and writes each challenge's goal and reward
 * text into GUIText objects named Intitulé1 to Intitulé4 and Récompense1 to Récompense4. Start
 * fills four parallel sets of public fields, one set per challenge, in two passes. First a switch
 * on each challenge type picks the cog filter and writes the goal text; then a second pass rolls
 * the reward and writes the reward text. The second pass depends on the first, because type 6
 * changes the reward type to 3 so that no reward branch replaces the fixed text it already wrote.
 */
using System;
using UnityEngine;

[Serializable]
public class defitoon_generator_TTC : MonoBehaviour
{
	/// <summary>
	/// Kind of challenge 1, from 1 to 6 because the upper bound of the integer Random.Range is
	/// exclusive: 1 any cog, 2 one of four named groups, 3 one of twelve named cogs, 4 any cog at a
	/// minimum level, 5 a named group at a minimum level, 6 a fixed errand with a fixed reward.
	/// </summary>
	public int defi1_type;

	/// <summary>
	/// Number of cogs to defeat, rolled from 3 to 5; type 3 lowers it by one in Start, so for that
	/// type the stored and shown value runs from 2 to 4.
	/// </summary>
	public int defi1_nombre;

	/// <summary>
	/// Reward kind, rolled as 1 (a picture number) or 2 (a max health bonus); Start sets it to 3
	/// for type 6, and no reward branch handles 3.
	/// </summary>
	public int defi1_recompense_type;

	/// <summary>
	/// Reward amount: 1 to 4 for a picture number, 1 or 2 for health; it keeps its default of 0 for
	/// type 6 and for any reward kind other than 1 or 2.
	/// </summary>
	public int defi1_recompense;

	/// <summary>
	/// The fields for challenges 2, 3 and 4 repeat the four fields above, with the same ranges and
	/// rules.
	/// </summary>
	public int defi2_type;

	public int defi2_nombre;

	public int defi2_recompense_type;

	public int defi2_recompense;

	public int defi3_type;

	public int defi3_nombre;

	public int defi3_recompense_type;

	public int defi3_recompense;

	public int defi4_type;

	public int defi4_nombre;

	public int defi4_recompense_type;

	public int defi4_recompense;

	/// <summary>
	/// Index into a cog name list: 1 to 4 for types 2 and 5, or 1 to 12 for type 3; types 1, 4 and
	/// 6 leave it unchanged.
	/// </summary>
	public int cog_type_defi1;

	/// <summary>
	/// Minimum cog level: 2 or 3 for types 4 and 5, set to 0 for types 1 to 3, and left unchanged
	/// for type 6.
	/// </summary>
	public int cog_type2_defi1;

	/// <summary>
	/// Display name chosen from the cog index, or the literal text Null for types 1 and 4; type 6
	/// leaves it unchanged.
	/// </summary>
	public string cog_type_str_defi1;

	/// <summary>
	/// The cog fields for challenges 2 to 4 follow the same rules as those for challenge 1.
	/// </summary>
	public int cog_type_defi2;

	public int cog_type2_defi2;

	public string cog_type_str_defi2;

	public int cog_type_defi3;

	public int cog_type2_defi3;

	public string cog_type_str_defi3;

	public int cog_type_defi4;

	public int cog_type2_defi4;

	public string cog_type_str_defi4;

	/// <summary>
	/// All twelve rolls happen before any switch, so a type 6 challenge still rolls a count and a
	/// reward type, which its case then ignores or overrides. Each GameObject.Find call needs an
	/// active object with that exact accented name and a GUIText component; otherwise the call
	/// chain throws, and the challenges after it get no text.
	/// </summary>
	public virtual void Start()
	{
		defi1_type = UnityEngine.Random.Range(1, 7);
		defi1_nombre = UnityEngine.Random.Range(3, 6);
		defi1_recompense_type = UnityEngine.Random.Range(1, 3);
		defi2_type = UnityEngine.Random.Range(1, 7);
		defi2_nombre = UnityEngine.Random.Range(3, 6);
		defi2_recompense_type = UnityEngine.Random.Range(1, 3);
		defi3_type = UnityEngine.Random.Range(1, 7);
		defi3_nombre = UnityEngine.Random.Range(3, 6);
		defi3_recompense_type = UnityEngine.Random.Range(1, 3);
		defi4_type = UnityEngine.Random.Range(1, 7);
		defi4_nombre = UnityEngine.Random.Range(3, 6);
		defi4_recompense_type = UnityEngine.Random.Range(1, 3);
		// Goal pass for challenge 1; the three switches that follow repeat it with their own
		// fields and text objects.
		switch (defi1_type)
		{
			case 1:
				cog_type2_defi1 = 0;
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Vaincre " + defi1_nombre + " Cogs\nA Toontown Central";
				cog_type_str_defi1 = "Null";
				break;
			case 2:
				cog_type2_defi1 = 0;
				// Range(1, 5) gives 1 to 4, so the final else covers 4.
				cog_type_defi1 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Chefbot";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Loibot";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Caissebot";
				}
				else
				{
					cog_type_str_defi1 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Vaincre " + defi1_nombre + " " + cog_type_str_defi1 + "s\nA Toontown Central";
				break;
			case 3:
				cog_type2_defi1 = 0;
				// Range(1, 13) gives 1 to 12, so the final else covers 12.
				cog_type_defi1 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Laquaistic";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Volebas";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Gardoseille";
				}
				else if (cog_type_defi1 == 4)
				{
					cog_type_str_defi1 = "Casse-pied";
				}
				else if (cog_type_defi1 == 5)
				{
					cog_type_str_defi1 = "Gratte-papier";
				}
				else if (cog_type_defi1 == 6)
				{
					cog_type_str_defi1 = "Pique-au-sang";
				}
				else if (cog_type_defi1 == 7)
				{
					cog_type_str_defi1 = "Radino";
				}
				else if (cog_type_defi1 == 8)
				{
					cog_type_str_defi1 = "Télévendeur";
				}
				else if (cog_type_defi1 == 9)
				{
					cog_type_str_defi1 = "Béniouioui";
				}
				else if (cog_type_defi1 == 10)
				{
					cog_type_str_defi1 = "Charabieur";
				}
				else if (cog_type_defi1 == 11)
				{
					cog_type_str_defi1 = "Grippesou";
				}
				else
				{
					cog_type_str_defi1 = "Cafteur";
				}
				// The count is lowered after the roll and before the text is built, so the shown
				// count and the stored field match; for example, a rolled 3 is stored and shown as
				// 2.
				defi1_nombre--;
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Vaincre " + defi1_nombre + " " + cog_type_str_defi1 + "s\nA Toontown Central";
				break;
			case 4:
				cog_type_str_defi1 = "Null";
				// Range(2, 4) gives 2 or 3; a 3 produces the line "de niveau 3 ou plus".
				cog_type2_defi1 = UnityEngine.Random.Range(2, 4);
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Vaincre " + defi1_nombre + " Cogs\nde niveau " + cog_type2_defi1 + " ou plus\nA Toontown Central";
				break;
			case 5:
				// Rolls the minimum level before the group, giving 2 or 3, and the group index
				// from 1 to 4, so this type can produce eight goals.
				cog_type2_defi1 = UnityEngine.Random.Range(2, 4);
				cog_type_defi1 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Chefbot";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Loibot";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Caissebot";
				}
				else
				{
					cog_type_str_defi1 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Vaincre " + defi1_nombre + " " + cog_type_str_defi1 + "s\nde niveau " + cog_type2_defi1 + " ou plus\n A Toontown Central";
				break;
			case 6:
				// Type 6 writes its reward line here instead of in the reward pass below.
				UnityEngine.GameObject.Find("Intitulé1").GetComponent<GUIText>().text = "Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma";
				UnityEngine.GameObject.Find("Récompense1").GetComponent<GUIText>().text = "Récompense : +3 Points de vie Max";
				// Setting the kind to 3 stops the reward pass, which acts only on 1 and 2, from
				// replacing the fixed "+3" text written above.
				defi1_recompense_type = 3;
				break;
		}
		// Goal pass for challenge 2, writing to Intitulé2 and, for type 6, to Récompense2.
		switch (defi2_type)
		{
			case 1:
				cog_type2_defi2 = 0;
				cog_type_str_defi2 = "Null";
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Vaincre " + defi2_nombre + " Cogs\nA Toontown Central";
				break;
			case 2:
				cog_type2_defi2 = 0;
				cog_type_defi2 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Chefbot";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Loibot";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Caissebot";
				}
				else
				{
					cog_type_str_defi2 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Vaincre " + defi2_nombre + " " + cog_type_str_defi2 + "s\nA Toontown Central";
				break;
			case 3:
				cog_type2_defi2 = 0;
				cog_type_defi2 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Laquaistic";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Volebas";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Gardoseille";
				}
				else if (cog_type_defi2 == 4)
				{
					cog_type_str_defi2 = "Casse-pied";
				}
				else if (cog_type_defi2 == 5)
				{
					cog_type_str_defi2 = "Gratte-papier";
				}
				else if (cog_type_defi2 == 6)
				{
					cog_type_str_defi2 = "Pique-au-sang";
				}
				else if (cog_type_defi2 == 7)
				{
					cog_type_str_defi2 = "Radino";
				}
				else if (cog_type_defi2 == 8)
				{
					cog_type_str_defi2 = "Télévendeur";
				}
				else if (cog_type_defi2 == 9)
				{
					cog_type_str_defi2 = "Béniouioui";
				}
				else if (cog_type_defi2 == 10)
				{
					cog_type_str_defi2 = "Charabieur";
				}
				else if (cog_type_defi2 == 11)
				{
					cog_type_str_defi2 = "Grippesou";
				}
				else
				{
					cog_type_str_defi2 = "Cafteur";
				}
				// Same decrement as for challenge 1: a rolled count of 3 to 5 ends up as 2 to 4.
				defi2_nombre--;
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Vaincre " + defi2_nombre + " " + cog_type_str_defi2 + "s\nA Toontown Central";
				break;
			case 4:
				cog_type_str_defi2 = "Null";
				cog_type2_defi2 = UnityEngine.Random.Range(2, 4);
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Vaincre " + defi2_nombre + " Cogs\nde niveau " + cog_type2_defi2 + " ou plus\nA Toontown Central";
				break;
			case 5:
				cog_type2_defi2 = UnityEngine.Random.Range(2, 4);
				cog_type_defi2 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Chefbot";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Loibot";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Caissebot";
				}
				else
				{
					cog_type_str_defi2 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Vaincre " + defi2_nombre + " " + cog_type_str_defi2 + "s\nde niveau " + cog_type2_defi2 + " ou plus\n A Toontown Central";
				break;
			case 6:
				UnityEngine.GameObject.Find("Intitulé2").GetComponent<GUIText>().text = "Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma";
				UnityEngine.GameObject.Find("Récompense2").GetComponent<GUIText>().text = "Récompense : +3 Points de vie Max";
				// As for challenge 1, this blocks the reward pass for challenge 2.
				defi2_recompense_type = 3;
				break;
		}
		// Goal pass for challenge 3, writing to Intitulé3 and, for type 6, to Récompense3.
		switch (defi3_type)
		{
			case 1:
				cog_type2_defi3 = 0;
				cog_type_str_defi3 = "Null";
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Vaincre " + defi3_nombre + " Cogs\nA Toontown Central";
				break;
			case 2:
				cog_type2_defi3 = 0;
				cog_type_defi3 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Chefbot";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Loibot";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Caissebot";
				}
				else
				{
					cog_type_str_defi3 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Vaincre " + defi3_nombre + " " + cog_type_str_defi3 + "s\nA Toontown Central";
				break;
			case 3:
				cog_type2_defi3 = 0;
				cog_type_defi3 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Laquaistic";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Volebas";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Gardoseille";
				}
				else if (cog_type_defi3 == 4)
				{
					cog_type_str_defi3 = "Casse-pied";
				}
				else if (cog_type_defi3 == 5)
				{
					cog_type_str_defi3 = "Gratte-papier";
				}
				else if (cog_type_defi3 == 6)
				{
					cog_type_str_defi3 = "Pique-au-sang";
				}
				else if (cog_type_defi3 == 7)
				{
					cog_type_str_defi3 = "Radino";
				}
				else if (cog_type_defi3 == 8)
				{
					cog_type_str_defi3 = "Télévendeur";
				}
				else if (cog_type_defi3 == 9)
				{
					cog_type_str_defi3 = "Béniouioui";
				}
				else if (cog_type_defi3 == 10)
				{
					cog_type_str_defi3 = "Charabieur";
				}
				else if (cog_type_defi3 == 11)
				{
					cog_type_str_defi3 = "Grippesou";
				}
				else
				{
					cog_type_str_defi3 = "Cafteur";
				}
				// The count is lowered before the text is built, so a rolled 4 is shown as 3.
				defi3_nombre--;
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Vaincre " + defi3_nombre + " " + cog_type_str_defi3 + "s\nA Toontown Central";
				break;
			case 4:
				cog_type_str_defi3 = "Null";
				cog_type2_defi3 = UnityEngine.Random.Range(2, 4);
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Vaincre " + defi3_nombre + " Cogs\nde niveau " + cog_type2_defi3 + " ou plus\nA Toontown Central";
				break;
			case 5:
				cog_type2_defi3 = UnityEngine.Random.Range(2, 4);
				cog_type_defi3 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Chefbot";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Loibot";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Caissebot";
				}
				else
				{
					cog_type_str_defi3 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Vaincre " + defi3_nombre + " " + cog_type_str_defi3 + "s\nde niveau " + cog_type2_defi3 + " ou plus\n A Toontown Central";
				break;
			case 6:
				UnityEngine.GameObject.Find("Intitulé3").GetComponent<GUIText>().text = "Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma";
				UnityEngine.GameObject.Find("Récompense3").GetComponent<GUIText>().text = "Récompense : +3 Points de vie Max";
				// Blocks the reward pass for challenge 3.
				defi3_recompense_type = 3;
				break;
		}
		// Goal pass for challenge 4, the last of the four.
		switch (defi4_type)
		{
			case 1:
				cog_type2_defi4 = 0;
				cog_type_str_defi4 = "Null";
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Vaincre " + defi4_nombre + " Cogs\nA Toontown Central";
				break;
			case 2:
				cog_type2_defi4 = 0;
				cog_type_defi4 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Chefbot";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Loibot";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Caissebot";
				}
				else
				{
					cog_type_str_defi4 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Vaincre " + defi4_nombre + " " + cog_type_str_defi4 + "s\nA Toontown Central";
				break;
			case 3:
				cog_type2_defi4 = 0;
				cog_type_defi4 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Laquaistic";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Volebas";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Gardoseille";
				}
				else if (cog_type_defi4 == 4)
				{
					cog_type_str_defi4 = "Casse-pied";
				}
				else if (cog_type_defi4 == 5)
				{
					cog_type_str_defi4 = "Gratte-papier";
				}
				else if (cog_type_defi4 == 6)
				{
					cog_type_str_defi4 = "Pique-au-sang";
				}
				else if (cog_type_defi4 == 7)
				{
					cog_type_str_defi4 = "Radino";
				}
				else if (cog_type_defi4 == 8)
				{
					cog_type_str_defi4 = "Télévendeur";
				}
				else if (cog_type_defi4 == 9)
				{
					cog_type_str_defi4 = "Béniouioui";
				}
				else if (cog_type_defi4 == 10)
				{
					cog_type_str_defi4 = "Charabieur";
				}
				else if (cog_type_defi4 == 11)
				{
					cog_type_str_defi4 = "Grippesou";
				}
				else
				{
					cog_type_str_defi4 = "Cafteur";
				}
				// Same decrement for challenge 4: a rolled 5 is stored and shown as 4.
				defi4_nombre--;
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Vaincre " + defi4_nombre + " " + cog_type_str_defi4 + "s\nA Toontown Central";
				break;
			case 4:
				cog_type_str_defi4 = "Null";
				cog_type2_defi4 = UnityEngine.Random.Range(2, 4);
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Vaincre " + defi4_nombre + " Cogs\nde niveau " + cog_type2_defi4 + " ou plus\nA Toontown Central";
				break;
			case 5:
				cog_type2_defi4 = UnityEngine.Random.Range(2, 4);
				cog_type_defi4 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Chefbot";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Loibot";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Caissebot";
				}
				else
				{
					cog_type_str_defi4 = "Vendibot";
				}
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Vaincre " + defi4_nombre + " " + cog_type_str_defi4 + "s\nde niveau " + cog_type2_defi4 + " ou plus\n A Toontown Central";
				break;
			case 6:
				UnityEngine.GameObject.Find("Intitulé4").GetComponent<GUIText>().text = "Allez aider Terry Toir\nCupcakes sur-mesure\nRue Gamma";
				UnityEngine.GameObject.Find("Récompense4").GetComponent<GUIText>().text = "Récompense : +3 Points de vie Max";
				// Blocks the reward pass for challenge 4.
				defi4_recompense_type = 3;
				break;
		}
		// The reward pass runs after all four goal switches, so any type 6 override is already in
		// place. A kind of 1 or 2 rolls an amount and writes Récompense1; any other kind writes
		// nothing.
		if (defi1_recompense_type == 1)
		{
			// Picture number from 1 to 4; a roll of 2 produces "Image Numéro 2 de la série".
			defi1_recompense = UnityEngine.Random.Range(1, 5);
			UnityEngine.GameObject.Find("Récompense1").GetComponent<GUIText>().text = "Récompense : Image Numéro " + defi1_recompense + " de la série";
		}
		else if (defi1_recompense_type == 2)
		{
			// Health bonus of 1 or 2. The two branches differ only in singular or plural wording,
			// and because the roll is always 1 or 2, exactly one of them runs.
			defi1_recompense = UnityEngine.Random.Range(1, 3);
			if (defi1_recompense == 1)
			{
				UnityEngine.GameObject.Find("Récompense1").GetComponent<GUIText>().text = "Récompense : +" + defi1_recompense + " Point de vie Max";
			}
			else if (defi1_recompense == 2)
			{
				UnityEngine.GameObject.Find("Récompense1").GetComponent<GUIText>().text = "Récompense : +" + defi1_recompense + " Points de vie Max";
			}
		}
		// Reward pass for challenge 2, using the same ranges and wording as challenge 1.
		if (defi2_recompense_type == 1)
		{
			defi2_recompense = UnityEngine.Random.Range(1, 5);
			UnityEngine.GameObject.Find("Récompense2").GetComponent<GUIText>().text = "Récompense : Image Numéro " + defi2_recompense + " de la série";
		}
		else if (defi2_recompense_type == 2)
		{
			defi2_recompense = UnityEngine.Random.Range(1, 3);
			if (defi2_recompense == 1)
			{
				UnityEngine.GameObject.Find("Récompense2").GetComponent<GUIText>().text = "Récompense : +" + defi2_recompense + " Point de vie Max";
			}
			else if (defi2_recompense == 2)
			{
				UnityEngine.GameObject.Find("Récompense2").GetComponent<GUIText>().text = "Récompense : +" + defi2_recompense + " Points de vie Max";
			}
		}
		// Reward pass for challenge 3, using the same ranges and wording.
		if (defi3_recompense_type == 1)
		{
			defi3_recompense = UnityEngine.Random.Range(1, 5);
			UnityEngine.GameObject.Find("Récompense3").GetComponent<GUIText>().text = "Récompense : Image Numéro " + defi3_recompense + " de la série";
		}
		else if (defi3_recompense_type == 2)
		{
			defi3_recompense = UnityEngine.Random.Range(1, 3);
			if (defi3_recompense == 1)
			{
				UnityEngine.GameObject.Find("Récompense3").GetComponent<GUIText>().text = "Récompense : +" + defi3_recompense + " Point de vie Max";
			}
			else if (defi3_recompense == 2)
			{
				UnityEngine.GameObject.Find("Récompense3").GetComponent<GUIText>().text = "Récompense : +" + defi3_recompense + " Points de vie Max";
			}
		}
		// Reward pass for challenge 4, using the same ranges and wording.
		if (defi4_recompense_type == 1)
		{
			defi4_recompense = UnityEngine.Random.Range(1, 5);
			UnityEngine.GameObject.Find("Récompense4").GetComponent<GUIText>().text = "Récompense : Image Numéro " + defi4_recompense + " de la série";
		}
		else if (defi4_recompense_type == 2)
		{
			defi4_recompense = UnityEngine.Random.Range(1, 3);
			if (defi4_recompense == 1)
			{
				UnityEngine.GameObject.Find("Récompense4").GetComponent<GUIText>().text = "Récompense : +" + defi4_recompense + " Point de vie Max";
			}
			else if (defi4_recompense == 2)
			{
				UnityEngine.GameObject.Find("Récompense4").GetComponent<GUIText>().text = "Récompense : +" + defi4_recompense + " Points de vie Max";
			}
		}
	}

	/// <summary>
	/// Empty, because all rolls and text writes happen once in Start; the fields keep their values
	/// until Start runs again.
	/// </summary>
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
