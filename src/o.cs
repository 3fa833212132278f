/*
 * Each frame writes the stored current and maximum Laff2 values into two text elements and picks
 * one of seven pointer textures from the current value as a whole-number percentage of the
 * maximum.
 */
using UnityEngine;

[System.Serializable]
public class o : MonoBehaviour {

	public int j;
	public Texture2D pointer66;
	public Texture2D pointer56;
	public Texture2D pointer46;
	public Texture2D pointer36;
	public Texture2D pointer26;
	public Texture2D pointer16;
	public Texture2D pointer06;

	// Use this for initialization
	public void Start()
	{
	}

	// Update is called once per frame
	public void Update()
	{
		// Multiplying before dividing keeps integer precision: current 40 of maximum 120 gives
		// 4000/120 = 33, which is not under 33, so pointer36 is shown.
		j = (100 * PlayerPrefs.GetInt("Current Laff2") / PlayerPrefs.GetInt("Maximum Laff2"));
		GameObject.Find("Nb_HP").GetComponent<GUIText>().text = PlayerPrefs.GetInt("Current Laff2").ToString();
		GameObject.Find("Nb_HP_MAX").GetComponent<GUIText>().text = PlayerPrefs.GetInt("Maximum Laff2").ToString();
		if (j <= 0)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer06;
		}
		else if (j < 16)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer16;
		}
		else if (j < 33)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer26;
		}
		else if (j < 50)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer36;
		}
		else if (j < 66)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer46;
		}
		else if (j < 83)
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer56;
		}
		else
		{
			GameObject.Find("Laff Point Texture").GetComponent<GUITexture>().texture = pointer66;
		}
	}
}
