/*
 * A click closes the open pages, shows the Toon Book texture again and deactivates the object
 * named exit.
 */
using UnityEngine;

public class exit : MonoBehaviour {

	private GameObject pages;
	private GUITexture texture;
	
	void Start()
	{
		pages = GameObject.Find("Pages");
		texture = GameObject.Find("Toon Book").GetComponent<GUITexture>();
	}
	
	private void OnMouseDown()
	{
		pages.SetActive(false);
		texture.enabled = true;
		GameObject.Find("exit").SetActive(false);
	}
}
