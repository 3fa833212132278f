using UnityEngine;
using System.Collections;

/// <summary>
/// Maze timer. It counts down only while "game_on" is 1. At zero it enables maze_game and loads the
/// results scene 3 seconds later.
/// </summary>
public class Chronometre : MonoBehaviour
{

    /// <summary>
    /// The maze lasts 171 seconds.
    /// </summary>
    float time = 171;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //vérifie que game_on est à 1
        if (PlayerPrefs.GetInt("game_on") == 1)
        {
            //décompte le temps du timer
            time -= Time.deltaTime;
            //affiche le décompte du timer en entiers pas des floats
            GetComponent<GUIText>().text = ("" + ((int)time));
        }



        //vérifie que le timer tombe à 0
        if (time <= 0)
        {
            //définir game_on à 0
            PlayerPrefs.SetInt("game_on", 0);
            //lance le script du maze
            GameObject.Find("Toon_Prototype_1").GetComponent<maze_game>().enabled = true;
            // This runs on every frame once time is at or below zero, so a new coroutine starts
            // each frame until the scene changes.
            StartCoroutine(LoadResults());
        }
    }

    IEnumerator LoadResults()
    {
        yield return new WaitForSeconds(3);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Tramway_Results");
    }
}
