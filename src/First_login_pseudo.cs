/*
 * Resets the saved player profile on this device to starting values, and registers a chosen name.
 * Start writes the stats, gag counts, currency and challenge-slot keys to PlayerPrefs and saves
 * them. GetInput sends the name to the server through the form coroutine, stores it locally, marks
 * the profile as registered and loads the login scene. The reset leaves "Objectif Défi1" at 0, the
 * value choose_defi requires before it will store a new challenge.
 */
using System;
using System.Collections;

[Serializable]
public class First_login_pseudo : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        // This runs on every Start, so it overwrites any profile already saved here; only GetInput
        // sets this flag to 1.
        UnityEngine.PlayerPrefs.SetInt("Already register", 0);
         //// début stats
        UnityEngine.PlayerPrefs.SetInt("Current Laff2", 15);
        UnityEngine.PlayerPrefs.SetInt("Maximum Laff2", 15);
        // Défi 1
        UnityEngine.PlayerPrefs.SetInt("Progression Défi1", -1);
        UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", 0);
        // Gag
        UnityEngine.PlayerPrefs.SetInt("ThrowXP", 0);
        UnityEngine.PlayerPrefs.SetInt("SquirtXP", 0);
        // Level 1 of each gag track starts at 0, and levels 2 to 7 start at 1.
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl1", 0);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl2", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl3", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl4", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl5", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl6", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Throw_Lvl7", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl1", 0);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl2", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl3", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl4", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl5", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl6", 1);
        UnityEngine.PlayerPrefs.SetInt("Nb_Squirt_Lvl7", 1);
        // Monnaie
        UnityEngine.PlayerPrefs.SetInt("Jellybeans", 0);
         ////// fin stats
         ////// début défi
        UnityEngine.PlayerPrefs.SetInt("Progression Défi1", -1);
        UnityEngine.PlayerPrefs.SetInt("Type Défi1", 0);
        // The cog type is stored as the literal text "null", not a null reference, so later reads
        // get a non-empty string.
        UnityEngine.PlayerPrefs.SetString("Type Cog Défi1", "null");
        UnityEngine.PlayerPrefs.SetInt("Niveau Cog Défi1", 0);
        UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", 0);
        UnityEngine.PlayerPrefs.SetInt("Type Récompense1", 0);
        UnityEngine.PlayerPrefs.SetInt("Récompense1", 0);
        UnityEngine.PlayerPrefs.SetInt("Serial Defi1", -1);
        // -1 as once the trophy is returned, so Terry Toir's errand starts from its first line.
        UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Progression", -1);
        // This flushes all of the writes above to disk in one call.
        UnityEngine.PlayerPrefs.Save();
    }

    //*************************************************Données mis dans la BDD
    public virtual IEnumerator form(string pseudo)
    {
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("Pseudo", pseudo);
        // The first request posts the name in the field "Pseudo", and the coroutine waits for it
        // to finish before going on.
        UnityEngine.WWW www = new UnityEngine.WWW("http://www.game-server.example/php_files/Toontown/Create_Pseudo.php", form);
        yield return www;
        // A second request, with no form data, goes to the same script, and only this response's
        // text is logged.
        UnityEngine.WWW www2 = new UnityEngine.WWW("http://www.game-server.example/php_files/Toontown/Create_Pseudo.php");
        yield return www2;
        UnityEngine.Debug.Log(www2.text);
    }

    public virtual void GetInput(string pseudo)
    {
        // The request is started but not waited for, so the name is stored, the flag set and the
        // scene loaded in the same call, whatever the server later replies.
        StartCoroutine(form(pseudo));
        UnityEngine.PlayerPrefs.SetString("Toon Pseudo", pseudo);
        UnityEngine.PlayerPrefs.SetInt("Already register", 1);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_LoginScreen");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
