/*
 * Runs a turn-based fight between the object named Toon_Prototype_1 and one to four enemies,
 * driven by clickable gag buttons and target arrows that all carry this script. A gag button's
 * OnMouseDown names the gag and its damage in static fields. With one enemy it plays the turn at
 * once; with more it calls at_least_two_cogs to show the arrows, and an arrow's OnMouseOver then
 * plays the turn on the chosen slot. A turn spends one gag, rolls a hit, writes damage into the
 * enemy's CogHP, removes fallen enemies by shifting the slot tags down, recolours the health
 * spheres and lets each surviving enemy strike back. Instances share state through the statics and
 * through PlayerPrefs keys such as Cog_InFight, Combat and Current Laff2, while Update lines the
 * tagged enemies up in front of the toon every frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every button and arrow is its own instance of this class. Anything one click must hand to the
/// next (the gag name, its damage, the cached enemy stats) therefore lives in statics rather than
/// instance fields.
/// </summary>
public class Fight_Pick_Gags : MonoBehaviour {

	public GameObject result_screen;
	public GameObject cam_principale;
	public GameObject cam_fight;
	public GameObject cam_result;
	/// <summary>
	/// choose_cog is the panel that at_least_two_cogs turns on while a target is being picked.
	/// </summary>
	public GameObject choose_cog;

	/// <summary>
	/// The player's current health. Update reloads it from Current Laff2 every frame, and each
	/// enemy hit lowers it and saves it back.
	/// </summary>
	public static int cur_laff; 
	public static int max_laff;

	/// <summary>
	/// toon_tir holds the player's hit roll and toon_dodge the dodge roll in the enemy turn. Both
	/// are rerolled each time and compared only on the spot.
	/// </summary>
	public static int toon_tir;
	public static int toon_dodge;


	/// <summary>
	/// Cache for the enemy in slot 1: the index of the attack it rolled, its three attack damages
	/// from the Cog Description child, and its current and base health. Slots 2 to 4 below follow
	/// the same pattern; slot 1 is the enemy tagged Active Cog, and the others are tagged Active
	/// Cog2 to Active Cog4.
	/// </summary>
	public static int cog1_attack_nb;
	public static int cog1_attack_1;
	public static int cog1_attack_2;
	public static int cog1_attack_3;
	/// <summary>
	/// Health is a float and is compared as 4 * hp against multiples of hp_base, which gives
	/// quarter bands without dividing.
	/// </summary>
	public static float cog1_hp;
	public static float cog1_hp_base;

	public static int cog2_attack_nb;
	public static int cog2_attack_1;
	public static int cog2_attack_2;
	public static int cog2_attack_3;
	public static float cog2_hp;
	public static float cog2_hp_base;

	public static int cog3_attack_nb;
	public static int cog3_attack_1;
	public static int cog3_attack_2;
	public static int cog3_attack_3;
	public static float cog3_hp;
	public static float cog3_hp_base;

	public static int cog4_attack_nb;
	public static int cog4_attack_1;
	public static int cog4_attack_2;
	public static int cog4_attack_3;
	public static float cog4_hp;
	public static float cog4_hp_base;

	/// <summary>
	/// Damage of the gag named last, in dmg_throw for throw gags and dmg_squirt for squirt gags.
	/// OnMouseDown sets it, and it stays until the next gag button so that a later arrow click can
	/// still use it.
	/// </summary>
	public static int dmg_throw;
	public static int dmg_squirt;

	/// <summary>
	/// Experience earned so far in this fight, raised only on hits: 1 for Cupcake or Squirting
	/// Flower, 2 for Fruit_Pie_Slice or Squirting Duck. end_fight adds it to the saved totals.
	/// </summary>
	public static int exp_throw;
	public static int exp_squirt;

	/// <summary>
	/// Progress counters that defitoon raises and writes back: defi under Progression Défi1 and
	/// defi_PNJ under PNJ Défi1 Progression.
	/// </summary>
	public static int defi;
	public static int defi_PNJ;
	
	/// <summary>
	/// Gag stocks, one per gag. Each use decrements the count and saves it under its own Nb_ key
	/// straight away.
	/// </summary>
	public static int nb_cupcakes;
	public static int nb_fruit_pie;
	public static int nb_flowers;
	public static int nb_squirting_duck;


	/// <summary>
	/// Name of the gag button clicked last. It selects the damage, the stock to spend and the hit
	/// roll for the turn.
	/// </summary>
	public static string curr_gag;

	/// <summary>
	/// Running count of defeated enemies, saved after each defeat.
	/// </summary>
	public static int nb_cog_battus;	

	/// <summary>
	/// Health sphere colours by remaining share of base health: green above three quarters, yellow
	/// above half, orange from about a quarter, red below.
	/// </summary>
	public Material mat_cog_green;
	public Material mat_cog_yellow;
	public Material mat_cog_orange;
	public Material mat_cog_red;
	
	/// <summary>
	/// The gag stocks and the running totals start from the saved values that the turns write
	/// back.
	/// </summary>
	void Start () {
		// Every instance runs Start, but all read the same keys, so the statics end up equal to
		// the stored values whichever instance starts last.
		nb_cupcakes = PlayerPrefs.GetInt("Nb_Throw_Lvl1");
		nb_fruit_pie = PlayerPrefs.GetInt("Nb_Throw_Lvl2");
		nb_flowers = PlayerPrefs.GetInt("Nb_Squirt_Lvl1");
		nb_squirting_duck = PlayerPrefs.GetInt("Nb_Squirt_Lvl2");
		nb_cog_battus = PlayerPrefs.GetInt("Nombre de Cogs battus");
		defi = PlayerPrefs.GetInt("Progression Défi1");
		defi_PNJ = PlayerPrefs.GetInt("PNJ Défi1 Progression");
	}

	/// <summary>
	/// Slot 1's attacks and health, read from the enemy tagged "Active Cog".
	/// </summary>
	void read_cog1 () {
		// Each line looks the tagged enemy up again. The enemy must exist and carry a Cog
		// Description child with text_3d_Cog_TTC plus a CogHP component; otherwise the lookup
		// chain throws a NullReferenceException.
		cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
		cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
		cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
		cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;
		cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;
	}

	/// <summary>
	/// The last enemy has fallen: the fight ends and its experience is saved once.
	/// </summary>
	void end_fight () {
		// Combat is written as 0 when no enemy is left. The turns set it to 2 while busy and to 1
		// once the enemy turn is over.
		PlayerPrefs.SetInt("Combat", 0);
		// Adds the fight's gain to the stored total. Example: a saved ThrowXP of 10 and an
		// exp_throw of 3 give 13.
		PlayerPrefs.SetInt("ThrowXP", PlayerPrefs.GetInt("ThrowXP") + exp_throw);
		PlayerPrefs.SetInt("SquirtXP", PlayerPrefs.GetInt("SquirtXP") + exp_squirt);
		// Experience stays only in the statics until this point. Zeroing them here makes the next
		// fight count from nothing, so these points are not added twice.
		exp_throw = 0;
		exp_squirt = 0;
	}

	/// <summary>
	/// Unity calls this on the clicked object. Because it returns IEnumerator it runs as a
	/// coroutine, so the waits further down spread the enemy turn over several seconds while frames
	/// keep running.
	/// </summary>
	public IEnumerator OnMouseDown () {
			
			// An arrow plays its turn through OnMouseOver; a gag button names the gag and its damage.
			if (this.name.StartsWith("Arrow"))
			yield break;
			curr_gag = this.name;
			// Damage per gag: Cupcake 6 and Fruit_Pie_Slice 12 go to dmg_throw, Squirting Flower 4
			// and Squirting Duck 8 go to dmg_squirt. Any other button name leaves both values as
			// they were.
			switch(curr_gag){
			case "Cupcake": dmg_throw = 6; break;
			case "Fruit_Pie_Slice": dmg_throw = 12; break;
			case "Squirting Flower": dmg_squirt = 4; break;
			case "Squirting Duck": dmg_squirt = 8; break;
			}
			// Two or more enemies: the target is chosen with an arrow. One: the turn is played on it.
			if (PlayerPrefs.GetInt("Cog_InFight") >= 2){
			// No gag is spent on this path. at_least_two_cogs only shows the arrows, caches the
			// stats and sets the flags, and the arrow's OnMouseOver does the spending.
			at_least_two_cogs();
			yield break;
			}
			// With one enemy the target is always slot 1. Storing it under the key the arrows use
			// lets the shared damage code pick the slot the same way.
			PlayerPrefs.SetInt("Toon attack cog nb", 1);
			// Slot 1 is read fresh because the cache may still hold values from an earlier fight
			// or from a different slot layout.
			read_cog1();

			toon_tir = Random.Range(0, 10);

			cog1_attack_nb = Random.Range(0, 3);
			
			// The whole turn below runs only when the left button went down in this frame.
			if (Input.GetMouseButtonDown(0)){

			// Exactly one unit of the named gag is spent per turn, hit or miss, and the new count
			// is saved at once.
			switch(curr_gag){
			case "Cupcake":
				nb_cupcakes--;
				PlayerPrefs.SetInt("Nb_Throw_Lvl1", nb_cupcakes);
				break;			
			case "Squirting Flower":
				nb_flowers--;
				PlayerPrefs.SetInt("Nb_Squirt_Lvl1", nb_flowers);
				break;			
			case "Fruit_Pie_Slice":
				nb_fruit_pie--;
				PlayerPrefs.SetInt("Nb_Throw_Lvl2", nb_fruit_pie);
				break;
			case "Squirting Duck":
				nb_squirting_duck--;
				PlayerPrefs.SetInt("Nb_Squirt_Lvl2", nb_squirting_duck);
				break;			
			}

				// Clearing Cog Choose marks the target choice as settled before the damage step.
				PlayerPrefs.SetInt("Cog Choose", 0);
				
				// Throw gags hit when Random.Range(0, 4) gives 0, 1 or 2, which is 3 chances in 4.
				// A roll of 3 shows MISS.
				if (curr_gag == "Cupcake" || curr_gag == "Fruit_Pie_Slice"){
					toon_tir = Random.Range(0, 4);
					if (toon_tir <= 2){
						// The hit text shows the damage as a negative number, for example -12 for
						// Fruit_Pie_Slice.
						GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_throw;

						// On this path the key was just set to 1. In general, any value other than
						// 1, 2 or 3 falls through to slot 4 in the last branch.
						if(PlayerPrefs.GetInt("Toon attack cog nb") == 1){
						cog1_hp -= dmg_throw;
						// Writing the cached health back into CogHP matters. The reload after the
						// removals reads health from CogHP, so damage kept only in the static
						// would be lost.
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 2){
						cog2_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;

						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 3){
						cog3_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
						}
						else{ 
						cog4_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
						}
						
						// Experience comes only with a hit: 1 for Cupcake, 2 for Fruit_Pie_Slice.
						switch(curr_gag){
						case "Cupcake":
						exp_throw++;
						break;
						
						case "Fruit_Pie_Slice":
						exp_throw += 2;
						break;
						}
					}
					else
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}	
				else if (curr_gag == "Squirting Flower" || curr_gag == "Squirting Duck"){
 					// Squirt gags hit on rolls 0 to 8 of Random.Range(0, 10), which is 9 chances
 					// in 10. Only a 9 misses.
 					toon_tir = Random.Range(0, 10);
					if (toon_tir <= 8){
						GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_squirt;
						Debug.Log("1");
						if(PlayerPrefs.GetInt("Toon attack cog nb") == 1){
						cog1_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 2){
						cog2_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;
						Debug.Log("2");
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 3){
						cog3_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
						}
						else{ 
						cog4_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
						}
					// Squirt experience is 1 for Squirting Flower and 2 for Squirting Duck, again
					// only on a hit.
					switch(curr_gag){
					case "Squirting Flower":
					exp_squirt++;
					break;
					
					case "Squirting Duck":
					exp_squirt += 2;
					break;
					}
					}
					else
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}
			
// The panel and all seven arrows are hidden whatever layout was shown, so no target choice stays
// on screen after the turn.
GameObject.Find("Choose_Cog").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_4").GetComponent<GUITexture>().enabled = false;
			
			// Slot 1 is checked without a count guard. Health at or below zero is clamped to 0
			// before the enemy is removed.
			if (cog1_hp <= 0){
						cog1_hp = 0;					
						// defitoon must run before the retagging, because it reads the fallen
						// enemy's type, name and level through the slot tag it still holds.
						defitoon("cog1");
						// Unity destroys the object only at the end of the frame, so the fallen enemy first
						// loses its tag: the shift and the refresh below then find only live enemies.
						GameObject cog_mort = GameObject.FindWithTag("Active Cog");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						// Survivors move down one slot in ascending order: Active Cog2 becomes
						// Active Cog before Active Cog3 becomes Active Cog2, so each FindWithTag
						// meets only one holder of its tag. With four enemies, slot 2 goes to 1, 3
						// to 2 and 4 to 3.
						if (PlayerPrefs.GetInt("Cog_InFight") >= 2)
						GameObject.FindWithTag("Active Cog2").tag = "Active Cog";
					if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
						GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
						}
					if (PlayerPrefs.GetInt("Cog_InFight") == 4){
						GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";
						}		
					// Lowering Cog_InFight by one keeps it equal to the number of filled slots,
					// which stay numbered from 1 up to it without gaps.
					var c1 = PlayerPrefs.GetInt("Cog_InFight");
					c1 -= 1;
					PlayerPrefs.SetInt("Cog_InFight", c1);

					// Each defeat adds one to the saved total of defeated enemies.
					nb_cog_battus++;
					PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// Slot 2 is tested only while at least two enemies remain, using the count as already
			// lowered above. Example with three enemies where slot 2 falls: it is untagged and
			// destroyed, Active Cog3 becomes Active Cog2, and the count drops from 3 to 2.
			if (cog2_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") >= 2){
						cog2_hp = 0;					
						defitoon("cog2");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog2");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						
						if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
							GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
						}	
						if (PlayerPrefs.GetInt("Cog_InFight") == 4){
							GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";}
						var c2 = PlayerPrefs.GetInt("Cog_InFight");
						c2 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c2);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// Slot 3 needs at least three enemies left, and only a fourth enemy has to move down
			// behind it.
			if (cog3_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") >= 3){
						cog3_hp = 0;					
						defitoon("cog3");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog3");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						
						if (PlayerPrefs.GetInt("Cog_InFight") == 4){
							GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";}
						var c3 = PlayerPrefs.GetInt("Cog_InFight");
						c3 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c3);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// Slot 4 is the last slot, so removing it shifts nothing and only lowers the count.
			if (cog4_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") == 4){
						cog4_hp = 0;					
						defitoon("cog4");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog4");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
			
						var c4 = PlayerPrefs.GetInt("Cog_InFight");
						c4 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c4);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}

			
			
				// Reload every cached stat from the enemies now holding each tag, because removals
				// moved enemies between slots. With no enemy left, the fight ends here.
				if (PlayerPrefs.GetInt("Cog_InFight") == 0){
				// Stopping here also skips the recolouring and the enemy turn, which would
				// otherwise look up tags that no enemy holds.
				end_fight();
				yield break;
				}
				if (PlayerPrefs.GetInt("Cog_InFight") == 1)
				read_cog1();
				else if (PlayerPrefs.GetInt("Cog_InFight") == 2){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;	
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

								
				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;
				}
				else if(PlayerPrefs.GetInt("Cog_InFight") == 3){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;	
				}
				else if(PlayerPrefs.GetInt("Cog_InFight") == 4){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;	
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;	

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;

				cog4_attack_1 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog4_attack_2 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog4_attack_3 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog4_hp = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp;
				cog4_hp_base = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp_base;	
				}
				// Colour test without division: 4 * hp is compared with 3, 2 and 1 times base
				// health. Example: base 20 and hp 14 give 56, which is not above 60 but is above
				// 40, so yellow. On this path a health of exactly a quarter (4 * hp equal to base)
				// counts as red.
				if((4 * cog1_hp) > (3 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog1_hp) > (2 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog1_hp) > (1 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog1_hp) <= (1 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				// Slots 2 to 4 are recoloured only while filled, since their tags have no holder
				// once the count drops below them.
				if (PlayerPrefs.GetInt("Cog_InFight") >= 2){
				if((4 * cog2_hp) > (3 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog2_hp) > (2 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog2_hp) > (1 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog2_hp) <= (1 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
				if((4 * cog3_hp) > (3 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog3_hp) > (2 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog3_hp) > (1 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog3_hp) <= (1 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				if (PlayerPrefs.GetInt("Cog_InFight") == 4){
				if((4 * cog4_hp) > (3 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog4_hp) > (2 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog4_hp) > (1 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog4_hp) <= (1 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				
				// Combat stays at 2 for the whole enemy turn and goes back to 1 at its end.
				PlayerPrefs.SetInt("Combat", 2);
				// The two-second pause leaves the player's hit text on screen before the first
				// enemy answers.
				yield return new WaitForSeconds(2);

				// Random.Range(0, 2) gives 0 or 1, so each enemy misses half the time. Otherwise
				// Random.Range(0, 3) picks one of its three cached attack damages.
				toon_dodge = Random.Range(0, 2);
				cog1_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog1_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_1;
				// Health is saved after every hit because Update reloads cur_laff from Current
				// Laff2 each frame. A drop kept only in the static would be overwritten during the
				// waits.
				cur_laff -= cog1_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog1_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_2;
				cur_laff -= cog1_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_3;
				cur_laff -= cog1_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				// Each further enemy strikes after a one-second pause, in slot order, and only if
				// its slot is still filled after the removals.
				if (PlayerPrefs.GetInt("Cog_InFight") >= 2){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog2_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog2_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_1;
				cur_laff -= cog2_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog2_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_2;
				cur_laff -= cog2_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_3;
				cur_laff -= cog2_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				// Slot 3 strikes only while three or more enemies remain.
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog3_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog3_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_1;
				cur_laff -= cog3_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog3_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_2;
				cur_laff -= cog3_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_3;
				cur_laff -= cog3_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				// Slot 4 strikes only in a fight still holding four enemies.
				if (PlayerPrefs.GetInt("Cog_InFight") == 4){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog4_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog4_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_1;
				cur_laff -= cog4_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog4_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_2;
				cur_laff -= cog4_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_3;
				cur_laff -= cog4_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				// Combat 1 marks the end of the enemy turn.
				PlayerPrefs.SetInt("Combat", 1);

		
			}



	}

	/// <summary>
	/// Recolours slot 1 from the cached health and lets the slot 1 enemy strike at once, without
	/// the pause the turns use. Combat stays at 2 for three seconds and then returns to 1. It reads
	/// only cached statics, so slot 1 must have been read beforehand. Here a health of exactly a
	/// quarter stays orange.
	/// </summary>
	public IEnumerator cog_alive_plus_hp_color () {
				if((4 * cog1_hp) > (3 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog1_hp) > (2 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog1_hp) >= (1 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;

				toon_dodge = Random.Range(0, 2);
				cog1_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog1_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_1;
				cur_laff -= cog1_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog1_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_2;
				cur_laff -= cog1_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_3;
				cur_laff -= cog1_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				PlayerPrefs.SetInt("Combat", 2);
				yield return new WaitForSeconds(3);
				PlayerPrefs.SetInt("Combat", 1);
	}

	/// <summary>
	/// Counts a defeat toward the stored challenge whose kind is in Type Défi1, for the enemy in
	/// the slot named by cog_nb ("cog1" to "cog4"); any other string changes nothing. Types 1 to 5
	/// raise defi until the stored progress equals the objective, and type 6 raises defi_PNJ. The
	/// four slot branches differ only in the tag they read.
	/// </summary>
	public void defitoon(string cog_nb){
		if (cog_nb == "cog1"){
				// Type 1 counts every defeat. The stop test is equality, so counting halts once
				// the stored progress reaches the objective; a progress already above the
				// objective would keep counting.
				if (PlayerPrefs.GetInt("Type Défi1") == 1){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 2 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 3 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_name){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 4 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 5
				 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type
				 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				// Terry Toir's hunt counts only while it runs: its objective is 0 before Terry asks
				// for the trophy and once it is back, so no defeat then leads to his reward lines.
				else if(PlayerPrefs.GetInt("Type Défi1") == 6 && PlayerPrefs.GetInt("PNJ Défi1 Objectif") > 0){
					// The hunt first needs the enemy's level at or above PNJ Défi1 Level.
					if (PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level){
						Debug.Log("cog level valide");
					// When a family is stored, only enemies of that cog_type go on. An empty value
					// skips this test and accepts any family.
					if (PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{Debug.Log("cog famille a trouver");
						if (PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type)
						{Debug.Log("cog famille valide");
							// While PNJ Défi1 Nombre is positive and the stored progress is below
							// the objective, each qualifying defeat surely adds one. Otherwise a
							// qualifying defeat adds one only on a coin flip, so progress can pass
							// the objective.
							if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
							else
							{Debug.Log("test_drop");
							// Random.Range(0, 2) yields 0 or 1, so this extra count comes one time
							// in two.
							var drop = Random.Range(0,2);
							if (drop == 1)
							{
							defi_PNJ += 1;
							Debug.Log("drop");
							}
							}																		
						}
						
					}
					else
						if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
						else
						{
						var drop2 = Random.Range(0,2);
							if (drop2 == 1){
							defi_PNJ += 1;
							Debug.Log("drop");}
						}
				}
				// Written whenever the hunt branch ran, even when the level test failed and
				// nothing changed.
				PlayerPrefs.SetInt("PNJ Défi1 Progression", defi_PNJ);
			}
			// Written from the static counter even when unchanged; Start loads it from the stored
			// value, so the count goes on from there.
			PlayerPrefs.SetInt("Progression Défi1", defi);
			}
		else if (cog_nb == "cog2"){
				// Same rules as the slot 1 branch, reading the enemy tagged Active Cog2.
				if (PlayerPrefs.GetInt("Type Défi1") == 1){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 2 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 3 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_name){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 4 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 5 
				&& PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type
				&& PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
					else if(PlayerPrefs.GetInt("Type Défi1") == 6 && PlayerPrefs.GetInt("PNJ Défi1 Objectif") > 0){
					if (PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level){
						Debug.Log("cog level valide");
					if (PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{Debug.Log("cog famille a trouver");
						if (PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type)
						{Debug.Log("cog famille valide");
							if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
							else
							{Debug.Log("test_drop");
							var drop = Random.Range(0,2);
							if (drop == 1)
							{
							defi_PNJ += 1;
							Debug.Log("drop");
							}
							}																		
						}
						
					}
					else
						if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
						else
						{
						var drop2 = Random.Range(0,2);
							if (drop2 == 1){
							defi_PNJ += 1;
							Debug.Log("drop");}
						}
				}
				PlayerPrefs.SetInt("PNJ Défi1 Progression", defi_PNJ);
			}
			PlayerPrefs.SetInt("Progression Défi1", defi);
			}
				else if (cog_nb == "cog3"){
				
				// Slot 3 branch: the same rules, with the enemy read through Active Cog3.
				if (PlayerPrefs.GetInt("Type Défi1") == 1){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 2 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 3 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_name){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 4 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 5
				 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type
				 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
					else if(PlayerPrefs.GetInt("Type Défi1") == 6 && PlayerPrefs.GetInt("PNJ Défi1 Objectif") > 0){
					if (PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level){
						Debug.Log("cog level valide");
					if (PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{Debug.Log("cog famille a trouver");
						if (PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type)
						{Debug.Log("cog famille valide");
							if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
							else
							{Debug.Log("test_drop");
							var drop = Random.Range(0,2);
							if (drop == 1)
							{
							defi_PNJ += 1;
							Debug.Log("drop");
							}
							}																		
						}
						
					}
					else
						if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
						else
						{
						var drop2 = Random.Range(0,2);
							if (drop2 == 1){
							defi_PNJ += 1;
							Debug.Log("drop");}
						}
				}
				PlayerPrefs.SetInt("PNJ Défi1 Progression", defi_PNJ);
			}
			PlayerPrefs.SetInt("Progression Défi1", defi);
			}
				else if (cog_nb == "cog4"){
				
				// Slot 4 branch: the same rules, with the enemy read through Active Cog4.
				if (PlayerPrefs.GetInt("Type Défi1") == 1){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 2 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 3 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_name){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 4 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
				else if(PlayerPrefs.GetInt("Type Défi1") == 5
				 && PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type
				 && PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level){
					if (PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1")){}
					else
					defi += 1;
				}
					else if(PlayerPrefs.GetInt("Type Défi1") == 6 && PlayerPrefs.GetInt("PNJ Défi1 Objectif") > 0){
					if (PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level){
						Debug.Log("cog level valide");
					if (PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{Debug.Log("cog famille a trouver");
						if (PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type)
						{Debug.Log("cog famille valide");
							if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
							else
							{Debug.Log("test_drop");
							var drop = Random.Range(0,2);
							if (drop == 1)
							{
							defi_PNJ += 1;
							Debug.Log("drop");
							}
							}																		
						}
						
					}
					else
						if (PlayerPrefs.GetInt("PNJ Défi1 Nombre") > 0 && PlayerPrefs.GetInt("PNJ Défi1 Progression") < PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ += 1;	
						else
						{
						var drop2 = Random.Range(0,2);
							if (drop2 == 1){
							defi_PNJ += 1;
							Debug.Log("drop");}
						}
				}
				PlayerPrefs.SetInt("PNJ Défi1 Progression", defi_PNJ);
			}
			PlayerPrefs.SetInt("Progression Défi1", defi);
			}
	}

	

		/// <summary>
		/// Opens the target choice for two to four enemies. It turns on the panel and the arrows
		/// for that layout, caches each filled slot's attacks and health so the arrow click can
		/// apply damage and run the enemy turn, and sets the flags. Counts outside 2 to 4 only show
		/// the panel and set the flags.
		/// </summary>
		public void at_least_two_cogs(){
		choose_cog.GetComponent<GUITexture>().enabled = true;
			// Two enemies reuse the middle arrows of the four-enemy row, Arrow4_2 and Arrow4_3.
			// Update places them at z + 25 and z - 25, the same spots as slots 2 and 3 of four,
			// and OnMouseOver maps these arrows to slots 1 and 2 in this case.
			if (PlayerPrefs.GetInt("Cog_InFight") == 2){
			GameObject.Find("Arrow4_2").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow4_3").GetComponent<GUITexture>().enabled = true;
				
			cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;	
			cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
			cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

							
			cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
			cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;
			}
			else if(PlayerPrefs.GetInt("Cog_InFight") == 3){
			// Three enemies have their own arrows, one per slot.
			GameObject.Find("Arrow3_1").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow3_2").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow3_3").GetComponent<GUITexture>().enabled = true;
				
			cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
			cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

			cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
			cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;

			cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;	
			cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;	
			}
			else if(PlayerPrefs.GetInt("Cog_InFight") == 4){
			// Four enemies use all four arrows, from Arrow4_1 for slot 1 to Arrow4_4 for slot 4.
			GameObject.Find("Arrow4_1").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow4_2").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow4_3").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("Arrow4_4").GetComponent<GUITexture>().enabled = true;
				
			cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
			cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

			cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;	
			cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;	

			cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
			cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;

			cog4_attack_1 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
			cog4_attack_2 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
			cog4_attack_3 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
			cog4_hp = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp;
			cog4_hp_base = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp_base;	
			}
				// Combat 2 and Cog Choose 1 hold while the player picks a target. The arrow click
				// clears Cog Choose.
				PlayerPrefs.SetInt("Combat", 2);
				PlayerPrefs.SetInt("Cog Choose", 1);
	}

	/// <summary>
	/// Unity calls this every frame the pointer is over the object. The turn runs only on an arrow,
	/// in the frame the left button goes down, and follows the same steps as the single-enemy path
	/// of OnMouseDown. It acts on the slot the arrow names, using the gag and damage the gag click
	/// left in the statics.
	/// </summary>
	public IEnumerator OnMouseOver () {
		
		// Gag buttons carry this script too, so only the seven arrow names get through.
		if (this.name == "Arrow4_1" ||  this.name == "Arrow4_2" || this.name == "Arrow4_3" || this .name == "Arrow4_4" || 
		this.name == "Arrow3_1" ||  this.name == "Arrow3_2" || this.name == "Arrow3_3" 		
		)
			
			if (Input.GetMouseButtonDown(0))
			{
			// Arrow4_2 and Arrow4_3 mean slots 1 and 2 with two enemies and slots 2 and 3 with
			// four, since both layouts share their positions. Example: with two enemies, Arrow4_3
			// stores 2.
			switch (this.name){
			case "Arrow4_2":
			if (PlayerPrefs.GetInt("Cog_InFight") == 2)
			PlayerPrefs.SetInt("Toon attack cog nb", 1);
			else
			PlayerPrefs.SetInt("Toon attack cog nb", 2);
			break;
			
			case "Arrow4_3":
			if (PlayerPrefs.GetInt("Cog_InFight") == 2)
			PlayerPrefs.SetInt("Toon attack cog nb", 2);
			else
			PlayerPrefs.SetInt("Toon attack cog nb", 3);
			break;

			case "Arrow4_1":
			PlayerPrefs.SetInt("Toon attack cog nb", 1);
			break;
			
			case "Arrow4_4":
			PlayerPrefs.SetInt("Toon attack cog nb", 4);
			break;
			
			case "Arrow3_1":
			PlayerPrefs.SetInt("Toon attack cog nb", 1);
			break;
			
			case "Arrow3_2":
			PlayerPrefs.SetInt("Toon attack cog nb", 2);
			break;
			
			case "Arrow3_3":
			PlayerPrefs.SetInt("Toon attack cog nb", 3);
			break;
			}

			// The gag named by the earlier button click is spent only now that a target is picked.
			// If the stored name matches no gag, no stock changes and neither hit branch runs, but
			// the rest of the turn still does.
			switch(curr_gag){
			case "Cupcake":
				nb_cupcakes--;
				PlayerPrefs.SetInt("Nb_Throw_Lvl1", nb_cupcakes);
				break;			
			case "Squirting Flower":
				nb_flowers--;
				PlayerPrefs.SetInt("Nb_Squirt_Lvl1", nb_flowers);
				break;			
			case "Fruit_Pie_Slice":
				nb_fruit_pie--;
				PlayerPrefs.SetInt("Nb_Throw_Lvl2", nb_fruit_pie);
				break;
			case "Squirting Duck":
				nb_squirting_duck--;
				PlayerPrefs.SetInt("Nb_Squirt_Lvl2", nb_squirting_duck);
				break;			
			}

				// The choice is closed before the damage is applied.
				PlayerPrefs.SetInt("Cog Choose", 0);
				
				// Hit chances match the single-enemy path: 3 in 4 for throws, 9 in 10 for squirts.
				if (curr_gag == "Cupcake" || curr_gag == "Fruit_Pie_Slice"){
					toon_tir = Random.Range(0, 4);
					if (toon_tir <= 2){
						GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_throw;

						// The slot stored by the arrow selects which cached health falls; the else
						// branch takes slot 4.
						if(PlayerPrefs.GetInt("Toon attack cog nb") == 1){
						cog1_hp -= dmg_throw;
						// Written back to CogHP so that the reload further down, which reads from
						// CogHP, keeps the damage.
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 2){
						cog2_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;

						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 3){
						cog3_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
						}
						else{ 
						cog4_hp -= dmg_throw;
						GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
						}
						
						switch(curr_gag){
						case "Cupcake":
						exp_throw++;
						break;
						
						case "Fruit_Pie_Slice":
						exp_throw += 2;
						break;
						}
					}
					else
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}	
				else if (curr_gag == "Squirting Flower" || curr_gag == "Squirting Duck"){
 					toon_tir = Random.Range(0, 10);
					if (toon_tir <= 8){
						GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_squirt;
						if(PlayerPrefs.GetInt("Toon attack cog nb") == 1){
						cog1_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 2){
						cog2_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;
						}
						else if(PlayerPrefs.GetInt("Toon attack cog nb") == 3){
						cog3_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
						}
						else{ 
						cog4_hp -= dmg_squirt;
						GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
						}
					switch(curr_gag){
					case "Squirting Flower":
					exp_squirt++;
					break;
					
					case "Squirting Duck":
					exp_squirt += 2;
					break;
					}
					}
					else
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}
			
			// Every arrow is hidden, including the one just clicked.
			GameObject.Find("Choose_Cog").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_4").GetComponent<GUITexture>().enabled = false;
			

			// Removal works as in OnMouseDown: untag, destroy, shift later slots down in ascending
			// order, lower the count and save the defeat.
			if (cog1_hp <= 0){
						cog1_hp = 0;					
						defitoon("cog1");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						if (PlayerPrefs.GetInt("Cog_InFight") >= 2)
						GameObject.FindWithTag("Active Cog2").tag = "Active Cog";
					if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
						GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
						}
					if (PlayerPrefs.GetInt("Cog_InFight") == 4){
						GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";
						}		
					var c1 = PlayerPrefs.GetInt("Cog_InFight");
					c1 -= 1;
					PlayerPrefs.SetInt("Cog_InFight", c1);
					
					nb_cog_battus++;
					PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// Guarded by the count as already lowered, so a slot 1 removal this turn is taken into
			// account.
			if (cog2_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") >= 2){
						cog2_hp = 0;					
						defitoon("cog2");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog2");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						
						if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
							GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
						}	
						if (PlayerPrefs.GetInt("Cog_InFight") == 4){
							GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";}
						var c2 = PlayerPrefs.GetInt("Cog_InFight");
						c2 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c2);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			if (cog3_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") >= 3){
						cog3_hp = 0;					
						defitoon("cog3");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog3");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
						
						if (PlayerPrefs.GetInt("Cog_InFight") == 4){
							GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";}
						var c3 = PlayerPrefs.GetInt("Cog_InFight");
						c3 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c3);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// The last slot is removed without any tag shift.
			if (cog4_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") == 4){
						cog4_hp = 0;					
						defitoon("cog4");
						GameObject cog_mort = GameObject.FindWithTag("Active Cog4");
						cog_mort.tag = "Untagged";
						Destroy(cog_mort);
			
						var c4 = PlayerPrefs.GetInt("Cog_InFight");
						c4 -= 1;
						PlayerPrefs.SetInt("Cog_InFight", c4);
							
						nb_cog_battus++;
						PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}

			
			
				// With no enemy left, the experience is saved and the coroutine ends before any
				// recolouring or enemy turn.
				if (PlayerPrefs.GetInt("Cog_InFight") == 0){
				end_fight();
				yield break;
				}
				// Every filled slot is reread from the enemy objects, since the tags may have
				// moved.
				if (PlayerPrefs.GetInt("Cog_InFight") == 1)
				read_cog1();
				else if (PlayerPrefs.GetInt("Cog_InFight") == 2){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;	
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;

								
				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;
				}
				else if(PlayerPrefs.GetInt("Cog_InFight") == 3){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;	

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;	
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;	
				}
				else if(PlayerPrefs.GetInt("Cog_InFight") == 4){
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;	
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;	

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;	
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;	

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;

				cog4_attack_1 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog4_attack_2 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog4_attack_3 = GameObject.FindWithTag("Active Cog4").transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog4_hp = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp;
				cog4_hp_base = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp_base;	
				}
				// The same quarter bands as in OnMouseDown, except that a health of exactly a
				// quarter (4 * hp equal to base) stays orange here and only less than that is red.
				// Example: base 20 and hp 5 give 20, which is orange.
				if((4 * cog1_hp) > (3 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog1_hp) > (2 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog1_hp) >= (1 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog1_hp) < (1 * cog1_hp_base))
				GameObject.FindWithTag("Active Cog").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				if (PlayerPrefs.GetInt("Cog_InFight") >= 2){
				if((4 * cog2_hp) > (3 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog2_hp) > (2 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog2_hp) >= (1 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog2_hp) < (1 * cog2_hp_base))
				GameObject.FindWithTag("Active Cog2").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
				if((4 * cog3_hp) > (3 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog3_hp) > (2 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog3_hp) >= (1 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog3_hp) < (1 * cog3_hp_base))
				GameObject.FindWithTag("Active Cog3").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				if (PlayerPrefs.GetInt("Cog_InFight") == 4){
				if((4 * cog4_hp) > (3 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				else if ((4 * cog4_hp) > (2 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				else if ((4 * cog4_hp) >= (1 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
				else if ((4 * cog4_hp) < (1 * cog4_hp_base))
				GameObject.FindWithTag("Active Cog4").transform.FindChild("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
				}
				// The enemy turn runs as in OnMouseDown: a two-second pause, then each filled slot
				// in order, one second apart.
				PlayerPrefs.SetInt("Combat", 2);
				yield return new WaitForSeconds(2);

				toon_dodge = Random.Range(0, 2);
				cog1_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog1_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_1;
				cur_laff -= cog1_attack_1;
				// Saved at once so that Update's reload keeps the drop.
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog1_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_2;
				cur_laff -= cog1_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_3;
				cur_laff -= cog1_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				if (PlayerPrefs.GetInt("Cog_InFight") >= 2){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog2_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog2_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_1;
				cur_laff -= cog2_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog2_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_2;
				cur_laff -= cog2_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_3;
				cur_laff -= cog2_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog3_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog3_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_1;
				cur_laff -= cog3_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog3_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_2;
				cur_laff -= cog3_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_3;
				cur_laff -= cog3_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				if (PlayerPrefs.GetInt("Cog_InFight") == 4){
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog4_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else if (cog4_attack_nb == 0)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_1;
				cur_laff -= cog4_attack_1;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else if (cog4_attack_nb == 1)
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_2;
				cur_laff -= cog4_attack_2;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_3;
				cur_laff -= cog4_attack_3;
				PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				}
				// The enemy turn is over.
				PlayerPrefs.SetInt("Combat", 1);

			}
		}
		

	
	
	/// <summary>
	/// Every object carrying this script runs this, and each writes the same positions. It
	/// refreshes cur_laff and keeps the tagged enemies lined up in front of Toon_Prototype_1.
	/// </summary>
	public void Update () {
	// The stored Current Laff2 is the source for cur_laff. The turns save after each change, so
	// this reload does not undo them.
	cur_laff = PlayerPrefs.GetInt("Current Laff2");

		// With no enemy in the fight, nothing is moved.
		if (PlayerPrefs.GetInt("Cog_InFight") >= 1){
		
		if (PlayerPrefs.GetInt("Cog_InFight") == 1)
		{
		// Every layout puts the enemies 150 units past the toon on x and spreads them along z. x
		// and z are set in two steps, and each step keeps the other coordinates.
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.FindWithTag("Active Cog").transform.position.z);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.FindWithTag("Active Cog").transform.position.x, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z);
		GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, 0, 0);
		}
		else if(PlayerPrefs.GetInt("Cog_InFight") == 2)
		{
		// Two enemies sit at z + 25 and z - 25, turned -10 and 10 degrees about y.
		GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -10, 0);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.FindWithTag("Active Cog").transform.position.z);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.FindWithTag("Active Cog").transform.position.x, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);
		
		GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 10, 0);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.FindWithTag("Active Cog2").transform.position.z);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.FindWithTag("Active Cog2").transform.position.x, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);
		
		// Only the highest-numbered slot is switched from its walk animation to its idle one,
		// chosen by clone name. Other names are left alone, and with a single enemy none is
		// switched.
		if(GameObject.FindWithTag("Active Cog2").name == "Flunky(Clone)")		{
		GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Flunky_Walk");
		GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Flunky_001"); 	}
		
		else if(GameObject.FindWithTag("Active Cog2").name == "Volebas(Clone)")		{
		GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
		GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Bottom_Feeder"); 	}
		}
		
		else if(PlayerPrefs.GetInt("Cog_InFight") == 3)
		{
		// Three enemies sit at z + 50, z and z - 50, turned -10, 0 and 10 degrees.
		GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -10, 0);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.FindWithTag("Active Cog").transform.position.z);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.FindWithTag("Active Cog").transform.position.x, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z + 50);
		
		GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 0, 0);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.FindWithTag("Active Cog2").transform.position.z);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.FindWithTag("Active Cog2").transform.position.x, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z);
		
		GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 10, 0);
		GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog3").transform.position.y, GameObject.FindWithTag("Active Cog3").transform.position.z);
		GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(GameObject.FindWithTag("Active Cog3").transform.position.x, GameObject.FindWithTag("Active Cog3").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z - 50);
		
		if(GameObject.FindWithTag("Active Cog3").name == "Flunky(Clone)")		{
		GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Flunky_Walk");
		GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Flunky_001"); 	}
		
		else if(GameObject.FindWithTag("Active Cog3").name == "Volebas(Clone)")		{
		GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
		GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Bottom_Feeder"); 	}
		}
		
		else if(PlayerPrefs.GetInt("Cog_InFight") == 4)
		{
		// Four enemies sit at z + 75, z + 25, z - 25 and z - 75, turned -20, -10, 10 and 20
		// degrees.
		GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -20, 0);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.FindWithTag("Active Cog").transform.position.z);
		GameObject.FindWithTag("Active Cog").transform.position = new Vector3(GameObject.FindWithTag("Active Cog").transform.position.x, GameObject.FindWithTag("Active Cog").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z + 75);
		
		GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, -10, 0);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.FindWithTag("Active Cog2").transform.position.z);
		GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(GameObject.FindWithTag("Active Cog2").transform.position.x, GameObject.FindWithTag("Active Cog2").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);
		
		GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 10, 0);
		GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog3").transform.position.y, GameObject.FindWithTag("Active Cog3").transform.position.z);
		GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(GameObject.FindWithTag("Active Cog3").transform.position.x, GameObject.FindWithTag("Active Cog3").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);
		
		GameObject.FindWithTag("Active Cog4").transform.eulerAngles = new Vector3(0, 20, 0);
		GameObject.FindWithTag("Active Cog4").transform.position = new Vector3(GameObject.Find("Toon_Prototype_1").transform.position.x + 150, GameObject.FindWithTag("Active Cog4").transform.position.y, GameObject.FindWithTag("Active Cog4").transform.position.z);
		GameObject.FindWithTag("Active Cog4").transform.position = new Vector3(GameObject.FindWithTag("Active Cog4").transform.position.x, GameObject.FindWithTag("Active Cog4").transform.position.y, GameObject.Find("Toon_Prototype_1").transform.position.z - 75);
		
		if(GameObject.FindWithTag("Active Cog4").name == "Flunky(Clone)")		{
		GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Flunky_Walk");
		GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Flunky_001"); 	}
		
		else if(GameObject.FindWithTag("Active Cog4").name == "Volebas(Clone)")		{
		GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
		GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Bottom_Feeder"); 	}
		}
		}
	}
}
