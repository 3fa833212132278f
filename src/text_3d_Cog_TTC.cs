/*
 * Gives an enemy a random level and type when it starts, fills in its name, family, hit points,
 * three attack damages and a serial number from fixed tables, and writes a three-line label into
 * the attached TextMesh. After that, each frame copies the y rotation of the object named
 * Toon_Prototype_1, plus 90 degrees, onto this object. The public fields hold their defaults or
 * inspector values until Start overwrites them. Both methods are virtual, so a subclass can
 * replace either one.
 */
using UnityEngine;

[System.Serializable]
public class text_3d_Cog_TTC : MonoBehaviour {

	public string cog_name;
	public string cog_family;
	/// <summary>
	/// Index into the current level's table: 1 to 4 at level 1, 1 to 8 at level 2, and 1 to 12 at
	/// level 3.
	/// </summary>
	public int cog_type;
	public int cog_level; // 1 2 3
	/// <summary>
	/// Set only to whole numbers by level: 12 at level 1, 26 at level 2, 46 at level 3.
	/// </summary>
	public float hp;
	public int dmg_attack1;
	public int dmg_attack2;
	public int dmg_attack3;
	/// <summary>
	/// Built as type times 100 plus level, so type 7 at level 2 gives 702 and type 10 at level 3
	/// gives 1003.
	/// </summary>
	public int cog_serial_number;

	// Use this for initialization
	public virtual void Start () {

		// The integer overload of Random.Range excludes its upper bound, so this yields 1, 2 or 3
		// with equal chance.
		cog_level = Random.Range(1,4);

		if (cog_level == 1) {
			hp = 12;
			// Range(1,5) yields 1 to 4, so every drawn value has a case below and the switch needs
			// no default.
			cog_type = Random.Range(1,5);
			switch (cog_type){
			
				case 1:
				// The label is name, family and "Niveau" plus the level, each on its own line. The
				// object must carry a TextMesh, because GetComponent returns null otherwise and
				// setting text then throws.
				GetComponent<TextMesh>().text = "Laquaistic\nChefbot\nNiveau 1";
				cog_serial_number = 101;
				cog_name = "Laquaistic";
				cog_family = "Chefbot";
				dmg_attack1 = 1;
				dmg_attack2 = 2;
				dmg_attack3 = 3;
				break;
				
				case 2:
				GetComponent<TextMesh>().text = "Volebas\nLoibot\nNiveau 1";
				cog_serial_number = 201;
				cog_name = "Volebas";
				cog_family = "Loibot";
				dmg_attack1 = 1;
				dmg_attack2 = 2;
				dmg_attack3 = 2;
				break;
				
				case 3:
				GetComponent<TextMesh>().text = "Gardoseille\nCaissebot\nNiveau 1";
				cog_serial_number = 301;
				cog_name = "Gardoseille";
				cog_family = "Caissebot";
				dmg_attack1 = 1;
				dmg_attack2 = 2;
				dmg_attack3 = 4;
				break;
				
				case 4:
				GetComponent<TextMesh>().text = "Casse-pied\nVendibot\nNiveau 1";
				cog_serial_number = 401;
				cog_name = "Casse-pied";
				cog_family = "Vendibot";
				dmg_attack1 = 2;
				dmg_attack2 = 2;
				dmg_attack3 = 3;
				break;
			}
		}
		else if (cog_level == 2) {
			hp = 26;
			// Types 1 to 4 reuse the level 1 names with higher damages, and types 5 to 8 add four
			// more names across the same four families.
			cog_type = Random.Range(1,9);
			switch (cog_type){
				case 1:
				GetComponent<TextMesh>().text = "Laquaistic\nChefbot\nNiveau 2";
				cog_serial_number = 102;
				cog_name = "Laquaistic";
				cog_family = "Chefbot";
				dmg_attack1 = 1;
				dmg_attack2 = 3;
				dmg_attack3 = 4;
				break;
				
				case 2:
				GetComponent<TextMesh>().text = "Volebas\nLoibot\nNiveau 2";
				cog_serial_number = 202;
				cog_name = "Volebas";
				cog_family = "Loibot";
				dmg_attack1 = 2;
				dmg_attack2 = 3;
				dmg_attack3 = 4;
				break;
				
				case 3:
				GetComponent<TextMesh>().text = "Gardoseille\nCaissebot\nNiveau 2";
				cog_serial_number = 302;
				cog_name = "Gardoseille";
				cog_family = "Caissebot";
				dmg_attack1 = 1;
				dmg_attack2 = 3;
				dmg_attack3 = 5;
				break;
				
				case 4:
				GetComponent<TextMesh>().text = "Casse-pied\nVendibot\nNiveau 2";
				cog_serial_number = 402;
				cog_name = "Casse-pied";
				cog_family = "Vendibot";
				dmg_attack1 = 2;
				dmg_attack2 = 3;
				dmg_attack3 = 4;
				break;
				
				case 5:
				GetComponent<TextMesh>().text = "Gratte-papier\nChefbot\nNiveau 2";
				cog_serial_number = 502;
				cog_name = "Gratte-papier";
				cog_family = "Chefbot";
				dmg_attack1 = 1;
				dmg_attack2 = 4;
				dmg_attack3 = 4;
				break;
				
				case 6:
				GetComponent<TextMesh>().text = "Pique-au-sang\nLoibot\nNiveau 2";
				cog_serial_number = 602;
				cog_name = "Pique-au-sang";
				cog_family = "Loibot";
				dmg_attack1 = 1;
				dmg_attack2 = 3;
				dmg_attack3 = 6;
				break;
				
				case 7:
				GetComponent<TextMesh>().text = "Radino\nCaissebot\nNiveau 2";
				cog_serial_number = 702;
				cog_name = "Radino";
				cog_family = "Caissebot";
				dmg_attack1 = 1;
				dmg_attack2 = 2;
				dmg_attack3 = 5;
				break;
				
				case 8:
				GetComponent<TextMesh>().text = "Télévendeur\nVendibot\nNiveau 2";
				cog_serial_number = 802;
				cog_name = "Télévendeur";
				cog_family = "Vendibot";
				dmg_attack1 = 1;
				dmg_attack2 = 4;
				dmg_attack3 = 4;
				break;
			}
		}
		else {
			// Any level other than 1 or 2 ends up here, and the range in Start only leaves 3.
			hp = 46;
			// Yields 1 to 12, so types 9 to 12 exist only at level 3.
			cog_type = Random.Range(1,13);
			switch (cog_type) {
				case 1:
				GetComponent<TextMesh>().text = "Laquaistic\nChefbot\nNiveau 3";
				cog_serial_number = 103;
				cog_name = "Laquaistic";
				cog_family = "Chefbot";
				dmg_attack1 = 2;
				dmg_attack2 = 4;
				dmg_attack3 = 6;
				break;
				
				case 2:
				GetComponent<TextMesh>().text = "Volebas\nLoibot\nNiveau 3";
				cog_serial_number = 203;
				cog_name = "Volebas";
				cog_family = "Loibot";
				dmg_attack1 = 2;
				dmg_attack2 = 4;
				dmg_attack3 = 6;
				break;
				
				case 3:
				GetComponent<TextMesh>().text = "Gardoseille\nCaissebot\nNiveau 3";
				cog_serial_number = 303;
				cog_name = "Gardoseille";
				cog_family = "Caissebot";
				dmg_attack1 = 1;
				dmg_attack2 = 3;
				dmg_attack3 = 7;
				break;
				
				case 4:
				GetComponent<TextMesh>().text = "Casse-pied\nVendibot\nNiveau 3";
				cog_serial_number = 403;
				cog_name = "Casse-pied";
				cog_family = "Vendibot";
				dmg_attack1 = 1;
				dmg_attack2 = 4;
				dmg_attack3 = 6;
				break;
				
				case 5:
				GetComponent<TextMesh>().text = "Gratte-papier\nChefbot\nNiveau 3";
				cog_serial_number = 503;
				cog_name = "Gratte-papier";
				cog_family = "Chefbot";
				dmg_attack1 = 3;
				dmg_attack2 = 5;
				dmg_attack3 = 6;
				break;
				
				case 6:
				GetComponent<TextMesh>().text = "Pique-au-sang\nLoibot\nNiveau 3";
				cog_serial_number = 603;
				cog_name = "Pique-au-sang";
				cog_family = "Loibot";
				dmg_attack1 = 1;
				dmg_attack2 = 4;
				dmg_attack3 = 8;
				break;
				
				case 7:
				GetComponent<TextMesh>().text = "Radino\nCaissebot\nNiveau 3";
				cog_serial_number = 703;
				cog_name = "Radino";
				cog_family = "Caissebot";
				dmg_attack1 = 2;
				dmg_attack2 = 4;
				dmg_attack3 = 6;
				break;
				
				case 8:
				GetComponent<TextMesh>().text = "Télévendeur\nVendibot\nNiveau 3";
				cog_serial_number = 803;
				cog_name = "Télévendeur";
				cog_family = "Vendibot";
				dmg_attack1 = 1;
				dmg_attack2 = 5;
				dmg_attack3 = 6;
				break;
				
				case 9:
				GetComponent<TextMesh>().text = "Béniouioui\nChefbot\nNiveau 3";
				cog_serial_number = 903;
				cog_name = "Béniouioui";
				cog_family = "Chefbot";
				dmg_attack1 = 2;
				dmg_attack2 = 3;
				dmg_attack3 = 4;
				break;
				
				case 10:
				GetComponent<TextMesh>().text = "Charabieur\nLoibot\nNiveau 3";
				// For types 10 to 12 the serial number grows to four digits but keeps the same
				// type-times-100-plus-level rule.
				cog_serial_number = 1003;
				cog_name = "Charabieur";
				cog_family = "Loibot";
				dmg_attack1 = 3;
				dmg_attack2 = 3;
				dmg_attack3 = 5;
				break;
				
				case 11:
				GetComponent<TextMesh>().text = "Grippesou\nCaissebot\nNiveau 3";
				cog_serial_number = 1103;
				cog_name = "Grippesou";
				cog_family = "Caissebot";
				dmg_attack1 = 4;
				dmg_attack2 = 4;
				dmg_attack3 = 6;
				break;
				
				case 12:
				GetComponent<TextMesh>().text = "Cafteur\nVendibot\nNiveau 3";
				cog_serial_number = 1203;
				cog_name = "Cafteur";
				cog_family = "Vendibot";
				dmg_attack1 = 3;
				dmg_attack2 = 5;
				dmg_attack3 = 6;
				break;
				
			}

		}      
	}
	
	// Update is called once per frame
	public virtual void Update () {

		// The target is looked up by name on every frame. If no active object has that name, Find
		// returns null and reading its transform throws. For example, a target y of 30 gives phi =
		// 120, and a target y of 300 gives 390, which is the same angle as 30.
		float phi = GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y + 90; // pivote autour de l'axe y
		
		// eulerAngles returns a copy of the angles, so they are changed in a local variable and
		// assigned back. Only y is replaced, and this object keeps its own x and z tilt.
		Vector3 temp = transform.eulerAngles;
		temp.y = phi;
		transform.eulerAngles = temp;

	}
}
