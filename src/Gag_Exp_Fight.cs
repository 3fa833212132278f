/*
 * Keeps the in-fight gag panel in step with saved progress each frame: Start caches its labels by
 * name, and Update copies the per-level gag counts from PlayerPrefs into them. Experience text and
 * the unlocked level-two gags are updated only while the saved Combat value is 1, so outside that
 * state the experience labels keep whatever they last showed. Unlike the book screen, unlocking
 * here enables GUITexture and GUIText components rather than activating objects, and nothing in
 * this class turns them off again.
 */
using UnityEngine;

public class Gag_Exp_Fight : MonoBehaviour {

	public static int TuXP = 0;
	public static int TrapXP = 0;
	public static int LureXP = 0;
	public static int SoundXP = 0;
	public static int ThrowXP = 0;
	public static int SquirtXP = 0;
	public static int DropXP = 0;
	
	private GUIText TooniqueExperience;
	private GUIText PiegeExperience;
	private GUIText LeurreExperience;
	private GUIText TapageExperience;
	private GUIText LancerExperience;
	private GUIText EclaboussureExperience;
	private GUIText ChuteExperience;
	private GUIText Cupcakes;
	private GUIText Fruit_Pie_Slice_nb;
	private GUIText Squirting_Flowers;
	/// <summary>
	/// Holds the duck's count label, a GUIText rather than the duck image; it is enabled once
	/// squirt XP reaches 10.
	/// </summary>
	private GUIText Squirting_Duck;
	private GameObject Fruit_Pie_Slice;

	void Start () {
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");

		Cupcakes = GameObject.Find("Nb_Cupcake_fight").GetComponent<GUIText>();
		Fruit_Pie_Slice_nb = GameObject.Find("Nb_Fruit_Pie_Slice_fight").GetComponent<GUIText>();
		Squirting_Flowers = GameObject.Find("Nb_Squirting_fight").GetComponent<GUIText>();
		Squirting_Duck = GameObject.Find("Nb_Squirting_Duck_fight").GetComponent<GUIText>();

		LancerExperience = GameObject.Find("Lancer EXP_fight").GetComponent<GUIText>();
		EclaboussureExperience = GameObject.Find("Eclaboussure EXP_fight").GetComponent<GUIText>();
	}
	
	void Update () {
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");
		
		// Counts refresh every frame regardless of Combat, and missing keys read as 0.
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		Fruit_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
		Squirting_Duck.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
		
		if (PlayerPrefs.GetInt("Combat") == 1)
		{
			// Bands and padding match the book screen: an XP of 1500 falls in the under-2000 band,
			// enables the fruit pie slice icon and its count, and prints "1500 / 2000". Below 10,
			// nothing is enabled.
			if (ThrowXP < 10)
				LancerExperience.text = "    " + PlayerPrefs.GetInt("ThrowXP") +" / 10";
			else if (ThrowXP < 50) {
				// The icon is looked up by name on every frame it is needed, so the scene must
				// contain an active object named Fruit_Pie_Slice carrying a GUITexture.
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = "   " + PlayerPrefs.GetInt("ThrowXP") +" / 50";
			}
			else if (ThrowXP < 400) {
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = "  " + PlayerPrefs.GetInt("ThrowXP") +" / 400";
			}
			else if (ThrowXP < 1000) {
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = " " + PlayerPrefs.GetInt("ThrowXP") +" / 1000";
			}
			else if (ThrowXP < 2000) {
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 2000";
			}
			else if (ThrowXP < 6000) {
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 6000";
			}
			else {
				GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = true;
				Fruit_Pie_Slice_nb.enabled = true;
				LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 10000";
			}
			
			// The squirt track mirrors the throw track, unlocking the Squirting Duck icon and its
			// count label from 10 XP.
			if (SquirtXP < 10)
				EclaboussureExperience.text = "    " + PlayerPrefs.GetInt("SquirtXP") +" / 10";
			else if (SquirtXP < 50) {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = "   " + PlayerPrefs.GetInt("SquirtXP") +" / 50";
			}
			else if (SquirtXP < 400) {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = "  " + PlayerPrefs.GetInt("SquirtXP") +" / 400";
			}
			else if (SquirtXP < 1000) {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = " " + PlayerPrefs.GetInt("SquirtXP") +" / 1000";
			}
			else if (SquirtXP < 2000) {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 2000";
			}
			else if (SquirtXP < 6000) {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 6000";
			}
			else {
				GameObject.Find("Squirting Duck").GetComponent<GUITexture>().enabled = true;
				Squirting_Duck.enabled = true;
				EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 10000";
			}
		}
	}
}
