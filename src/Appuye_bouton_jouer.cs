using UnityEngine;

/// <summary>
/// Play button for the tram minigames. Clicking it, or waiting out a 16-second countdown, sets
/// "game_on" to 1.
/// </summary>
public class Appuye_bouton_jouer : MonoBehaviour
{
    GUIText chrono;
    GameObject timer;
    GameObject token;
    /// <summary>
    /// Seconds before the game starts by itself; the label shows the value truncated, so 15.7 reads
    /// as "15".
    /// </summary>
    float time = 16;
    [System.NonSerialized]
    public static int game_on;
    GameObject music;
    GameObject texte;

    void Start()
    {
        //définir chrono comme le chrono du jeu
        chrono = GameObject.Find("Chrono").GetComponent<GUIText>();
        music = GameObject.Find("Song");
        texte = GameObject.Find("Texte explicatif");
        //désactive la musique
        music.SetActive(false);
        //définir le state initial du maze à 0
        PlayerPrefs.SetInt("game_on", 0);
        //vérification du niveau
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Tramway_MazeGame")
        {
            // The timer and token display exist only in the maze scene, so these fields stay null
            // in other scenes.
            timer = GameObject.Find("Timer");
            //désactiver chrono
            timer.SetActive(false);
            
            token = GameObject.Find("Token_Nb");
            //désactiver le token
            token.SetActive(false);
        }
    }

    /// <summary>
    /// Once clicked, the countdown keeps running. When it ends, Update sets game_on again and shows
    /// the same elements again, once.
    /// </summary>
    void OnMouseDown()
    {
        //retire le texte explicatif
        texte.SetActive(false);
        //active la musique
        music.SetActive(true);
        //définir le state du impaireablepath à 1
        PlayerPrefs.SetInt("game_on", 1);
        
        //vérification du niveau
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Tramway_MazeGame")
        {
            //activer chrono
            timer.SetActive(true);
            //activer le token
            token.SetActive(true);
        }



    }


    // Update is called once per frame
    void Update()
    {
        //décompte du temps avant que le jeu se lance
        time -= Time.deltaTime;
        //met à jour le chrono du jeu
        chrono.text = ("" + ((int)time));

        //vérifie si le chrono passe sous 0
        if (time < 0)
        {
            // The countdown has ended: this block runs once, then the script is disabled below, so
            // it never sets game_on back to 1 after the game has ended.
            time = -1;
            //définir le state du impaireablepath à 1
            PlayerPrefs.SetInt("game_on", 1);
            //efface du text explicatif
            texte.SetActive(false);
            //active la musique
            music.SetActive(true);
            //vérification du niveau
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Tramway_MazeGame")
            {
                //activer chrono
                timer.SetActive(true);
                //activer le token
                token.SetActive(true);
            }
            //le décompte est fini
            enabled = false;


        }

    }

}
