/*
 * Opens the toon book. Start caches the page objects, the count labels and the book icon texture,
 * then hides the pages, the gag page, the challenge page and the exit button. A click on this
 * object shows the pages with the gag page in front, hides the challenge and map pages, fills the
 * cupcake and squirting-flower counts from saved preferences, and hides the book icon.
 */
using UnityEngine;

[System.Serializable]
public class toon_book_open : MonoBehaviour
{
	public toon_book_open()
	{
	}
	private GameObject pages;
	private GameObject gag;
	private GUIText Cupcakes;
	private GUIText Squirting_Flowers;
	private GameObject defis;
	private GameObject carte;
	private GameObject button_exit;
	private GUITexture texture;
	
	public virtual void  Start()
	{
		// Every lookup runs before anything is deactivated, because GameObject.Find only returns
		// active objects.
		pages = GameObject.Find("Pages");
		gag = GameObject.Find("Page Gag");
		Cupcakes = GameObject.Find("Nb_Cupcake").GetComponent<GUIText>();
		Squirting_Flowers = GameObject.Find("Nb_Squirting").GetComponent<GUIText>();
		defis = GameObject.Find("Page Défitoon");
		carte = GameObject.Find("Page Carte");
		button_exit = GameObject.Find("exit");
		texture = GameObject.Find("Toon Book").GetComponent<GUITexture>();
		gag.SetActive(false);
		defis.SetActive(false);
		button_exit.SetActive(false);
		pages.SetActive(false);
	}
	
	public virtual void  OnMouseDown()
	{
		
		pages.SetActive(true);
		gag.SetActive(true);
		defis.SetActive(false);
		carte.SetActive(false);
		button_exit.SetActive(true);
		
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
		
		texture.enabled = false;
	}
}
