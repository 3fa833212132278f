/*
 * Drives the map page: hovering over a destination shows its label and hides the other, and
 * clicking loads the matching scene. Each handler branches on the hosting object's own name, so
 * one script serves both the teleport points and their labels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class onmouseover_carte : MonoBehaviour {

	void Start () {}

	void OnMouseOver () {
		if (name == "TP_TTC_Playground" || name == "TO_TTC" || name == "TO_TTC_GUI")
		{
			GameObject.Find("TO_TTC").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("TO_TTC_GUI").GetComponent<GUIText>().enabled = true;
			GameObject.Find("TO_ESTATE").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("TO_ESTATE_GUI").GetComponent<GUIText>().enabled = false;
		}
		else if (name == "TP_Estate" || name == "TO_ESTATE" || name == "TO_ESTATE_GUI")
		{
			GameObject.Find("TO_TTC").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("TO_TTC_GUI").GetComponent<GUIText>().enabled = false;
			GameObject.Find("TO_ESTATE").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("TO_ESTATE_GUI").GetComponent<GUIText>().enabled = true;
		}
	}
	
	void OnMouseDown()
	{
		// These scene names must match scenes in the build settings for LoadScene to succeed.
		if (name == "TP_TTC_Playground" || name == "TO_TTC" || name == "TO_TTC_GUI")
			SceneManager.LoadScene("TTC_Playground");	
		else if (name == "TP_Estate" || name == "TO_ESTATE" || name == "TO_ESTATE_GUI")
			SceneManager.LoadScene("Toon_Estate");	
	}
	
	/// <summary>
	/// Only the teleport points hide labels on exit; leaving a label itself keeps it shown until
	/// the other destination is hovered over.
	/// </summary>
	void OnMouseExit()
	{
		if (name == "TP_TTC_Playground")
		{
			GameObject.Find("TO_TTC").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("TO_TTC_GUI").GetComponent<GUIText>().enabled = false;
		}
		else if (name == "TP_Estate")
		{
			GameObject.Find("TO_ESTATE").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("TO_ESTATE_GUI").GetComponent<GUIText>().enabled = false;		
		}
	}
	
	void Update () {}
}
