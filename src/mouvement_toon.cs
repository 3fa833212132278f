/*
 * Drives the player toon: Start loads laff and the challenge reward, Update turns the arrow keys
 * into rigidbody velocity and turning, and touching door or tunnel objects loads other scenes.
 * State is shared through PlayerPrefs keys. "peut bouger" gates movement. "Combat" and
 * "Cog_InFight" track a cog fight, which OnTriggerEnter builds by retagging up to four touching
 * cogs and lining them up in front of the toon. "Current Laff2" and "Maximum Laff2" hold health:
 * heal pickups raise it, and Update sends the toon to the playground when it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 
 
public class Mouvement_Toon : MonoBehaviour
{
 /// <summary>
 /// Static, so it keeps its value across scene loads; Start writes it into the "Combat" key after
 /// first resetting that key to 0.
 /// </summary>
 public static int Combat;
 
 public int x;
 
 /// <summary>
 /// Zero lets the next touching cog join. After the first cog joins, Range(0, 2) gives 0 or 1, so a
 /// second cog joins half the time.
 /// </summary>
 public int chance_ofcoginc;
 
 public static int cur_hp;
 
 public static int recompense_defi1;
 
 public static int laff;
 
 public static int defi1;
 
 public Animator anim;
 
 public float curr_rot;
 
 // Use this for initialization
 void Awake ()
 {
 PlayerPrefs.Save();
 Application.targetFrameRate = 100;
 GameObject.Find("Toon Description").GetComponent<TextMesh>().text = PlayerPrefs.GetString("Toon Pseudo");
 }
 
 void Start ()
 {
 // Clears any fight and movement lock stored before this scene loaded, so the toon starts free to
 // move with no cogs counted.
 PlayerPrefs.SetInt("Cog_InFight", 0);
 PlayerPrefs.SetInt("Combat", 0);
 PlayerPrefs.SetInt("peut bouger", 1);
 if (SceneManager.GetActiveScene().name == "TTC_ToonHQ")
 {
 // GameObject.Find only returns active objects, so the screen is found while still shown, then
 // hidden; the kept reference lets OnCollisionEnter show it again.
 Defi_screen = GameObject.Find("Défitoon Screen");
 Defi_screen.SetActive(false);
 }
 PlayerPrefs.SetInt("Combat", Combat);
 if (SceneManager.GetActiveScene().name == "TTC_Street_DD")
 {
 // Same pattern as the challenge screen: found while active, then switched off.
 music = GameObject.Find("cog-battle");
 music.SetActive(false);
 }
 // Cached in statics here; the HQ reward below adds to this cached max laff rather than rereading
 // the key.
 recompense_defi1 = PlayerPrefs.GetInt("Récompense1");
 laff = PlayerPrefs.GetInt("Maximum Laff2");
 }
 
 /// <summary>
 /// Each door or tunnel tag maps to one scene name; any other tag falls through with no effect.
 /// </summary>
 void OnCollisionStay (Collision col)
 {
 switch (col.gameObject.tag)
 {
 case "Porte Playground":
 SceneManager.LoadScene("TTC_Playground");
 break;
 
 case "Porte Gag Shop":
 SceneManager.LoadScene("TTC_GagShop");
 break;
 
 case "Porte Toon HQ":
 SceneManager.LoadScene("TTC_ToonHQ");
 break;
 
 case "Porte Mairie":
 SceneManager.LoadScene("TTC_Mairie");
 break;
 
 case "Porte_Estate":
 SceneManager.LoadScene("Toon_Estate");
 break;
 
 case "Porte_House":
 SceneManager.LoadScene("Toon_House");
 break;
 
 case "Porte ttcdd_cup_sur_mesure":
 SceneManager.LoadScene("1) Cupcakes sur-mesure");
 break;
 
 case "Porte ttcdd_au_bon_farceur":
 SceneManager.LoadScene("2) Au Bon Farceur");
 break;
 
 case "Tramway":
 // The integer Range(0, 2) returns 0 or 1, so each tram game has an even chance.
 x = Random.Range(0, 2);
 if (x == 0)
 {
 SceneManager.LoadScene("Tramway_RingGame");
 }
 else
 {
 SceneManager.LoadScene("Tramway_MazeGame");
 }
 break;
 
 case "Tunnel Donald":
 SceneManager.LoadScene("TTC_Street_DD");
 break;
 
 case "Tunnel Minnie":
 SceneManager.LoadScene("TTC_Street_MM");
 break;
 
 case "Tunnel Daisy":
 SceneManager.LoadScene("TTC_Street_DG");
 break;
 }
 }
 
 /// <summary>
 /// Touching the HQ officer turns in a done challenge, or else shows the challenge screen and stops
 /// the toon. OnCollisionEnter, so the screen does not reopen while the toon still touches him.
 /// </summary>
 void OnCollisionEnter (Collision col)
 {
 if (col.gameObject.tag == "PNJ_HQ")
 {
 // A goal of 0 means no challenge, and the reset below sets it back to 0, so a cleared slot never
 // matches again.
 if (PlayerPrefs.GetInt("Objectif Défi1") != 0 && PlayerPrefs.GetInt("Progression Défi1") == PlayerPrefs.GetInt("Objectif Défi1"))
 {
 // A type-2 reward raises the max laff and fills it; a type-1 reward (a picture) has nothing
 // to give in the game; a type-3 reward (Terry Toir's errand) was given by Terry. The slot is then
 // freed as First_login_pseudo sets it, and the errand is cleared from the book and from Terry.
 if (PlayerPrefs.GetInt("Type Récompense1") == 2)
 {
 // Example: cached max 15 and reward 2 give both max and current laff 17.
 laff += recompense_defi1;
 PlayerPrefs.SetInt("Maximum Laff2", laff);
 PlayerPrefs.SetInt("Current Laff2", laff);
 }
 PlayerPrefs.SetInt("Progression Défi1", -1);
 PlayerPrefs.SetInt("Type Défi1", 0);
 PlayerPrefs.SetString("Type Cog Défi1", "null");
 PlayerPrefs.SetInt("Niveau Cog Défi1", 0);
 PlayerPrefs.SetInt("Objectif Défi1", 0);
 PlayerPrefs.SetInt("Type Récompense1", 0);
 PlayerPrefs.SetInt("Récompense1", 0);
 PlayerPrefs.SetInt("Serial Defi1", -1);
 PlayerPrefs.SetString("Défi1_PNJ_tosee", "");
 PlayerPrefs.SetInt("dialogue_nb", 0);
 // Writes the cleared slot to disk at once, rather than waiting for the application to quit.
 PlayerPrefs.Save();
 }
 else
 {
 // Update zeroes the toon's velocity every frame while "peut bouger" is 0.
 Defi_screen.SetActive(true);
 PlayerPrefs.SetInt("peut bouger", 0);
 }
 }
 }
 
 void OnTriggerEnter (Collider col)
 {
 if (col.gameObject.tag == "Heal Ice")
 {
 // The ice is only used when laff is below max, so a full toon leaves it in place and "heal_spawn"
 // stays unchanged.
 cur_hp = PlayerPrefs.GetInt("Current Laff2");
 if (cur_hp < PlayerPrefs.GetInt("Maximum Laff2"))
 {
 PlayerPrefs.SetInt("heal_spawn", 1);
 // With max 15: 14 becomes 15, 13 becomes 15, and 10 becomes 13, so laff never passes the max.
 if (cur_hp == PlayerPrefs.GetInt("Maximum Laff2") - 1)
 {
 cur_hp++;
 PlayerPrefs.SetInt("Current Laff2", cur_hp);
 Destroy(col.gameObject);
 }
 else if (cur_hp == PlayerPrefs.GetInt("Maximum Laff2") - 2)
 {
 // Histoire d'éviter plus de 3 opérations et surtout d'éviter qu'un toon possède plus d'HP que la laff normal, j'augmente de 2 d'un coup, sauf si il ne reste qu'un point pour atteindre sa Laff max.
 cur_hp += 2;
 PlayerPrefs.SetInt("Current Laff2", cur_hp);
 Destroy(col.gameObject);
 }
 else
 {
 // S'il reste plus de 2 points pour arrive à la laff max, alors on en ajoute 3 d'un coup.
 cur_hp += 3;
 PlayerPrefs.SetInt("Current Laff2", cur_hp);
 Destroy(col.gameObject);
 }
 PlayerPrefs.Save();
 }
 }
 // j stays 0 unless a cog joins; the reroll in the last branch reads the count in the fight, so a
 // rejected cog leaves the next one the same 1/(2n) chance (out of a fight, Range(0, 0) re-arms it).
 int j = 0;
 // A cog joins only when fewer than four are fighting and the last roll came up 0.
 if (col.gameObject.tag == "Cog" && PlayerPrefs.GetInt("Cog_InFight") < 4 && chance_ofcoginc == 0)
 {
 j = PlayerPrefs.GetInt("Cog_InFight");
 j++;
 PlayerPrefs.SetInt("Cog_InFight", j);
 // Rolled after the count rises, so a larger fight makes the next join less likely.
 chance_ofcoginc = Random.Range(0, 2 * j);
 // The first cog is "Active Cog", with no number, as the layouts look it up; it starts the fight.
 col.gameObject.tag = j == 1 ? "Active Cog" : "Active Cog" + j;
 if (j == 1)
 PlayerPrefs.SetInt("Combat", 1);
 // Every layout puts the cogs 150 units along world x from the toon, spread symmetrically in z and
 // angled toward the middle. With four cogs, the z offsets are +75, +25, -25 and -75, and the yaws
 // are -20, -10, 10 and 20. Only the newest cog is switched to idle here; Update idles "Active
 // Cog" every frame during combat.
 switch (PlayerPrefs.GetInt("Cog_InFight"))
 {
 case 2:
 GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog"), transform.position.z + 25);
 GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog2"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog2"), transform.position.z - 25);
 // Cogs whose names match neither clone name keep their current animation.
 if (GameObject.FindWithTag("Active Cog2").name == "Flunky(Clone)")
 {
 GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Flunky_Walk");
 GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Flunky_001");
 }
 else if (GameObject.FindWithTag("Active Cog2").name == "Volebas(Clone)")
 {
 GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
 GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
 }
 break;
 
 case 3:
 GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog"), transform.position.z + 50);
 GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 0, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog2"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog2"), transform.position.z);
 GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog3"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog3"), transform.position.z - 50);
 if (GameObject.FindWithTag("Active Cog3").name == "Flunky(Clone)")
 {
 GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Flunky_Walk");
 GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Flunky_001");
 }
 else if (GameObject.FindWithTag("Active Cog3").name == "Volebas(Clone)")
 {
 GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
 GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
 }
 break;
 
 case 4:
 GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, -20, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog"), transform.position.z + 75);
 GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, -10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog2"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog2"), transform.position.z + 25);
 GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 10, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog3"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog3"), transform.position.z - 25);
 GameObject.FindWithTag("Active Cog4").transform.eulerAngles = new Vector3(0, 20, 0);
 SetPositionX(GameObject.FindWithTag("Active Cog4"), transform.position.x + 150);
 SetPositionZ(GameObject.FindWithTag("Active Cog4"), transform.position.z - 75);
 if (GameObject.FindWithTag("Active Cog4").name == "Flunky(Clone)")
 {
 GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Flunky_Walk");
 GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Flunky_001");
 }
 else if (GameObject.FindWithTag("Active Cog4").name == "Volebas(Clone)")
 {
 GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
 GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
 }
 break;
 }
 }
 else if (col.gameObject.tag == "Cog" && PlayerPrefs.GetInt("Cog_InFight") == 4)
 {
 // A fifth cog is removed, since every layout above holds at most four.
 Destroy(col.gameObject);
 }
 else if (col.gameObject.tag == "Cog" && chance_ofcoginc > 0)
 {
 // A cog refused by the roll is removed instead of staying near the toon.
 chance_ofcoginc = Random.Range(0, 2 * PlayerPrefs.GetInt("Cog_InFight"));
 Destroy(col.gameObject);
 }
 }
 
 // Update is called once per frame
 void Update ()
 {
 // Laff is set to 1 after the load call so that this check does not fire again once the playground
 // scene starts.
 if (PlayerPrefs.GetInt("Current Laff2") <= 0)
 {
 PlayerPrefs.SetInt("Combat", 0);
 SceneManager.LoadScene("TTC_Playground");
 PlayerPrefs.SetInt("Current Laff2", 1);
 }
 // While fighting, all rotation is frozen and the first cog is forced to idle every frame.
 if (PlayerPrefs.GetInt("Combat") == 1 || PlayerPrefs.GetInt("Combat") == 2)
 {
 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
 if (GameObject.FindWithTag("Active Cog").name == "Flunky(Clone)")
 {
 GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Stop("Flunky_Walk");
 GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Play("Idle_Flunky_001");
 }
 else if (GameObject.FindWithTag("Active Cog").name == "Volebas(Clone)")
 {
 GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
 GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
 }
 }
 if (PlayerPrefs.GetInt("peut bouger") == 0)
 {
 GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
 GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
 }
 else
 {
 if (Input.GetKey(KeyCode.UpArrow))
 {
 GetComponent<Animation>().Play("ArmatureAction");
 // This model moves along transform.right, at 150 forward and 70 backward. The vertical speed
 // loses a further 9.81 each frame, so the pull down grows per frame rather than per second.
 Vector3 tempVect = transform.right * 150;
 tempVect.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
 GetComponent<Rigidbody>().velocity = tempVect;
 GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
 }
 if (Input.GetKey(KeyCode.DownArrow))
 {
 Vector3 tempVect = -transform.right * 70;
 tempVect.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
 GetComponent<Rigidbody>().velocity = tempVect;
 GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
 }
 if (Input.GetKey(KeyCode.RightArrow))
 {
 // Turning frees only the Y rotation; angularVelocity is in radians per second, so 1.5 turns about
 // 86 degrees each second.
 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
 GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 1.5f, 0);
 // Without up or down, horizontal speed is zeroed, so the toon turns in place.
 if (!Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
 {
 Vector3 tempVect = -transform.right * 0;
 tempVect.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
 GetComponent<Rigidbody>().velocity = tempVect;
 }
 }
 if (Input.GetKey(KeyCode.LeftArrow))
 {
 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
 GetComponent<Rigidbody>().angularVelocity = new Vector3(0, -1.5f, 0);
 if (!Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
 {
 Vector3 tempVect = -transform.right * 0;
 tempVect.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
 GetComponent<Rigidbody>().velocity = tempVect;
 }
 }
 // With no key held, motion stops, the idle animation plays and all rotation is frozen again, so
 // the last turn does not keep spinning.
 if (!Input.anyKey)
 {
 Vector3 tempVect = -transform.right * 0;
 tempVect.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
 GetComponent<Rigidbody>().velocity = tempVect;
 GetComponent<Animation>().Stop("ArmatureAction");
 GetComponent<Animation>().Play("Idle");
 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
 }
 }
 }
 
 /// <summary>
 /// Transform.position is a Vector3 struct, so one axis is changed on a copy and the copy is
 /// assigned back.
 /// </summary>
 private static void SetPositionX (GameObject obj, float value)
 {
 Vector3 position = obj.transform.position;
 position.x = value;
 obj.transform.position = position;
 }
 
 private static void SetPositionZ (GameObject obj, float value)
 {
 Vector3 position = obj.transform.position;
 position.z = value;
 obj.transform.position = position;
 }
 
 /// <summary>
 /// Assigned only in Start and only in TTC_ToonHQ; music likewise only in TTC_Street_DD.
 /// </summary>
 private GameObject Defi_screen;
 
 private GameObject music;
}
