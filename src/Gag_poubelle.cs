using UnityEngine;

/// <summary>
/// Toggle for discard mode. Clicking it flips "mode_poubelle_on" between 0 and 1, and the shop
/// buttons read that value to decide between buying and discarding.
/// </summary>
public class Gag_poubelle : MonoBehaviour {

    [System.NonSerialized]
    //définir la variable du mode poubelle
    public static int poubelle_on;


    // Use this for initialization
    void Start () {
        // Each time the scene loads, discard mode is off again.
        PlayerPrefs.SetInt("mode_poubelle_on", 0);
        poubelle_on = PlayerPrefs.GetInt("mode_poubelle_on");
	}
	
	// Update is called once per frame
	void Update () {
        // The mode is read back from PlayerPrefs every frame, so the static value follows the
        // stored value.
        poubelle_on = PlayerPrefs.GetInt("mode_poubelle_on");
    }

    void OnMouseDown()
    {
        //si mode_poubelle vaut 0 (aka éteint)
        if (poubelle_on == 0)
            //passe mode_poubelle à 1
            PlayerPrefs.SetInt("mode_poubelle_on", 1);
        //si mode_poubelle vaut 1 (aka allumé)
        else
            //passe mode_poubelle à 0
            PlayerPrefs.SetInt("mode_poubelle_on", 0);
    }

}
