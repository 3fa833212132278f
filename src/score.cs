/*
 * Counts every trigger entered other than Finish in anneaux_touche; on Finish it writes the
 * reward, a flat 30 for exactly 10 or else 2 each, and loads the results scene.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {

	public int anneaux_touche;
	public float test;
	[System.NonSerialized]
	public static int Jellybeans;
	[System.NonSerialized]
	public static int print_jelly;

	// Use this for initialization
	public void Start()
	{
		print_jelly = PlayerPrefs.GetInt("Jellybeans");
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Finish")
		{
			if(anneaux_touche == 10)
			PlayerPrefs.SetInt("Jellys_Win", 30);
			else
			PlayerPrefs.SetInt("Jellys_Win", anneaux_touche*2);
			UnityEngine.SceneManagement.SceneManager.LoadScene("Tramway_Results");
		}
		else
		{
			anneaux_touche = anneaux_touche + 1;
		}
	}

	public void Update()
	{
	}

}
