/*
 * Mirrors saved progress onto the gag book screen each frame: it reads throw and squirt experience
 * and the per-level gag counts from PlayerPrefs, writes them into GUIText labels, and turns on
 * higher-level gag objects as experience crosses thresholds. Start must run first, caching the
 * labels and objects by their scene names and hiding the unlockable gags. Update then only ever
 * activates those gags, so a gag once shown stays shown while this screen exists. The public
 * static XP fields are refreshed from PlayerPrefs every frame and hold the last values read.
 */
using UnityEngine;

public class Gag_Exp : MonoBehaviour {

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
	private GUIText Squirting_Flowers;
	private GUIText Fruit_Pie_Slice_nb;
	private GUIText Squirting_Duck_nb;
	private GUIText Cream_Pie_Slice_nb;
	private GUIText Fruit_Pie_nb;
	private GameObject Fruit_Pie_Slice;
	private GameObject Squirting_Duck;
	private GameObject Cream_Pie_Slice;
	private GameObject Fruit_Pie;

	void Start ()
	{
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");

		LancerExperience = GameObject.Find("Lancer EXP").GetComponent<GUIText>();
		EclaboussureExperience = GameObject.Find("Eclaboussure EXP").GetComponent<GUIText>();

		Cupcakes = GameObject.Find("Nb_Cupcake").GetComponent<GUIText>();
		Squirting_Flowers = GameObject.Find("Nb_Squirting").GetComponent<GUIText>();
		Fruit_Pie_Slice_nb = GameObject.Find("Nb_Fruit").GetComponent<GUIText>();
		Squirting_Duck_nb = GameObject.Find("Nb_Duck").GetComponent<GUIText>();
		Cream_Pie_Slice_nb = GameObject.Find("Nb_Cream").GetComponent<GUIText>();
		Fruit_Pie_nb = GameObject.Find("Nb_Fruit_Pie").GetComponent<GUIText>();

		// Each object is found before it is deactivated, because GameObject.Find returns only
		// active objects; reversing the order would leave these references null.
		Fruit_Pie_Slice = GameObject.Find("Fruit Pie Slice");
		Fruit_Pie_Slice.SetActive(false);
		Squirting_Duck = GameObject.Find("squirting duck");
		Squirting_Duck.SetActive(false);
		Cream_Pie_Slice = GameObject.Find("Cream Pie Slice");
		Cream_Pie_Slice.SetActive(false);
		Fruit_Pie = GameObject.Find("Fruit Pie");
		Fruit_Pie.SetActive(false);
	}
	
	void Update()
	{
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");
		
		// GetInt yields 0 for keys never saved, so a fresh profile shows 0 for every count.
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
		Fruit_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
		Squirting_Duck_nb.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
		Cream_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl3").ToString();
		Fruit_Pie_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl4").ToString();
		
		// Each branch shows XP against the cap of the current band and enables the gags unlocked
		// so far; the leading spaces shrink as the cap gains digits to keep the labels aligned.
		// For example, a ThrowXP of 75 lands in the under-400 band, shows both pie slices and
		// prints "  75 / 400".
		if (ThrowXP < 10)
			LancerExperience.text = "    " + PlayerPrefs.GetInt("ThrowXP") +" / 10";
		else if (ThrowXP < 50) {
			Fruit_Pie_Slice.SetActive(true);
			LancerExperience.text = "   " + PlayerPrefs.GetInt("ThrowXP") +" / 50";
		}
		else if (ThrowXP < 400) {
			Fruit_Pie_Slice.SetActive(true);
			Cream_Pie_Slice.SetActive(true);
			LancerExperience.text = "  " + PlayerPrefs.GetInt("ThrowXP") +" / 400";
		}
		else if (ThrowXP < 1000) {
			Fruit_Pie_Slice.SetActive(true);
			Cream_Pie_Slice.SetActive(true);
			Fruit_Pie.SetActive(true);
			LancerExperience.text = " " + PlayerPrefs.GetInt("ThrowXP") +" / 1000";
		}
		else if (ThrowXP < 2000) {
			Fruit_Pie_Slice.SetActive(true);
			Cream_Pie_Slice.SetActive(true);
			Fruit_Pie.SetActive(true);
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 2000";
		}
		else if (ThrowXP < 6000) {
			Fruit_Pie_Slice.SetActive(true);
			Cream_Pie_Slice.SetActive(true);
			Fruit_Pie.SetActive(true);
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 6000";
		}
		else {
			Fruit_Pie_Slice.SetActive(true);
			Cream_Pie_Slice.SetActive(true);
			Fruit_Pie.SetActive(true);
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") +" / 10000";
		}
		
		// Squirt has a single unlockable, the duck, which appears from 10 XP on; the bands and
		// padding match the throw track.
		if (SquirtXP < 10)
			EclaboussureExperience.text = "    " + PlayerPrefs.GetInt("SquirtXP") +" / 10";
		else if (SquirtXP < 50) {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = "   " + PlayerPrefs.GetInt("SquirtXP") +" / 50";
		}
		else if (SquirtXP < 400) {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = "  " + PlayerPrefs.GetInt("SquirtXP") +" / 400";
		}
		else if (SquirtXP < 1000) {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = " " + PlayerPrefs.GetInt("SquirtXP") +" / 1000";
		}
		else if (SquirtXP < 2000) {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 2000";
		}
		else if (SquirtXP < 6000) {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 6000";
		}
		else {
			Squirting_Duck.SetActive(true);
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") +" / 10000";
		}
	}
}
