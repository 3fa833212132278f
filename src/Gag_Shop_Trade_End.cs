/*
 * Hides the object named "Trade Screen" when this object is clicked, sets two PlayerPrefs flags to
 * 0 and 1, and saves them to disk.
 */
using System;
using UnityEngine;

[Serializable]
public class Gag_Shop_Trade_End : MonoBehaviour
{
	private GameObject trade_screen;

	public virtual void Start()
	{
		trade_screen = UnityEngine.GameObject.Find("Trade Screen");
	}

	public virtual void OnMouseDown()
	{
		trade_screen.SetActive(false);
		PlayerPrefs.SetInt("mode_poubelle_on", 0);
		PlayerPrefs.SetInt("peut bouger", 1);
		PlayerPrefs.Save();
	}

	public virtual void Main()
	{
	}
}
