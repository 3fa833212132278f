using UnityEngine;
using System.Collections;

/// <summary>
/// Results screen. It counts the candy won up from 0, then moves it one unit at a time into the
/// saved "Jellybeans" total.
/// </summary>
public class Result_Tram : MonoBehaviour {
    public int jellys_w;
    [System.NonSerialized]
    //variable des jellybeans
    public static int print_jelly;

    public int i;
    /// <summary>
    /// Start is a coroutine here, so the whole count-up sequence runs from scene load without
    /// needing Update.
    /// </summary>
    IEnumerator Start () {
        print_jelly = PlayerPrefs.GetInt("Jellybeans");
        //attribue le nb de jellys à ce le préfs
        GameObject.Find("Nb_J").GetComponent<GUIText>().text = PlayerPrefs.GetInt("Jellybeans").ToString();
        //définir nb de jellys win à son préfs
        jellys_w = PlayerPrefs.GetInt("Jellys_Win");
        
        //commence le decompte du nb de jellys win
        for (i = 0; i <= jellys_w; i++)
        {
            //affiche le nb
            GameObject.Find("Nb_JW").GetComponent<GUIText>().text = i.ToString();
            //attend 0.1 seconde
            yield return new WaitForSeconds(0.1f);
        }

        //attend 2 secondes
        yield return new WaitForSeconds(2f);
        //recommence le décompte à partir du nb de jellys inscrits
        for (i = jellys_w - 1; i >= 0; i--)
        {
            //affiche le nb
            GameObject.Find("Nb_JW").GetComponent<GUIText>().text = i.ToString();
            //ajoute 1 jellybean
            print_jelly = print_jelly + 1;
            //change le playerpref de l'argent
            PlayerPrefs.SetInt("Jellybeans", print_jelly);
            //affiche la nouvelle valeur du playerpref
            GameObject.Find("Nb_J").GetComponent<GUIText>().text = PlayerPrefs.GetInt("Jellybeans").ToString();
            //attend 0.1 seconde
            yield return new WaitForSeconds(0.1f);
        }

        // The total is written to disk before leaving, so the winnings survive a quit. With
        // Jellys_Win at 5, the count-up takes about 0.6 s, the transfer about 0.5 s, and the total
        // rises by 5.
        PlayerPrefs.Save();
        
        yield return new WaitForSeconds(2f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Playground");
    }
	
	// Update is called once per frame
	void Update () {
        
    }
}
