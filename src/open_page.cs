/*
 * Switches the book between its Gag, Défitoon and Carte pages depending on which icon was clicked,
 * leaving just the chosen page active.
 */
using UnityEngine;

public class open_page : MonoBehaviour {

	private GameObject gag;
	private GameObject defis;
	private GameObject carte;
	
	/// <summary>
	/// References are taken in Awake, since GameObject.Find cannot see pages once they are
	/// deactivated.
	/// </summary>
	public void Awake ()
	{
		gag		= GameObject.Find("Page Gag");
		defis	= GameObject.Find("Page Défitoon");
		carte	= GameObject.Find("Page Carte");
	}
	
	void OnMouseDown()
	{
		if (name == "Icone Page Gag")
		{
			gag.SetActive(true);
			defis.SetActive(false);
			carte.SetActive(false);
		}
		else if (name == "Icone Page Défitoon")
		{
			gag.SetActive(false);
			defis.SetActive(true);
			carte.SetActive(false);
		}
		else if (name == "Icone Page Carte")
		{
			gag.SetActive(false);
			defis.SetActive(false);
			carte.SetActive(true);
		}
	}
	
	void Update () {}
}
