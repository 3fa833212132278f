using UnityEngine;

[System.Serializable]
public class jellybeans : MonoBehaviour
{
	private score toon_score;
	public jellybeans()
	{
	}
	public virtual void  Hi()
	{
		toon_score = GameObject.Find("Toon_Prototype_1").GetComponent<score>();
		// The saved value is read from the static field on score that score.Start loads from
		// "Jellybeans"; the component fetched above is not used for it.
		PlayerPrefs.SetInt("Jellybeans", score.print_jelly);
	}
}
