/*
 * Stores one of four challenge offers in challenge slot 1 when the player clicks the button for
 * that offer. The clicked object's name picks which offer's fields are read from the
 * defitoon_generator_TTC component on the "Défitoon Screen" object. Those fields are copied into
 * the "…Défi1" PlayerPrefs keys, the screen is hidden, movement is allowed again, and everything
 * is saved. A click does nothing unless "Objectif Défi1" is 0, which is the state
 * First_login_pseudo leaves after a reset. The four branches differ only in which offer's fields
 * they read.
 */
using System;

[Serializable]
public class choose_defi : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Serial1 to Serial4 are static, so every instance shares them. Each click that passes the
    /// objective check refreshes them from "Serial Defi1" to "Serial Defi4", whichever button was
    /// clicked.
    /// </summary>
    [NonSerialized]
    public static int Serial1;
    [NonSerialized]
    public static int Serial2;
    [NonSerialized]
    public static int Serial3;
    [NonSerialized]
    public static int Serial4;

    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        // The slot counts as free only while its objective is 0. Any offer whose defiN_nombre is
        // non-zero closes this gate once stored. An offer with an objective of 0 leaves it open,
        // so a later click can overwrite the slot.
        if (UnityEngine.PlayerPrefs.GetInt("Objectif Défi1") == 0)
        {
            Serial1 = UnityEngine.PlayerPrefs.GetInt("Serial Defi1");
            Serial2 = UnityEngine.PlayerPrefs.GetInt("Serial Defi2");
            Serial3 = UnityEngine.PlayerPrefs.GetInt("Serial Defi3");
            Serial4 = UnityEngine.PlayerPrefs.GetInt("Serial Defi4");
            // The object name must match one of "Choisir1" to "Choisir4" exactly. With any other
            // name nothing is stored and the screen stays open, but the Serial fields have already
            // been refreshed.
            if (name == "Choisir1")
            {
                // Progress restarts at 0 for the newly chosen challenge, replacing the -1 that the
                // reset writes.
                UnityEngine.PlayerPrefs.SetInt("Progression Défi1", 0);
                // Each value is read by a fresh GameObject.Find on "Défitoon Screen". The six
                // reads therefore depend on that object being active and carrying a
                // defitoon_generator_TTC component.
                UnityEngine.PlayerPrefs.SetInt("Type Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi1_type);
                UnityEngine.PlayerPrefs.SetString("Type Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type_str_defi1);
                UnityEngine.PlayerPrefs.SetInt("Niveau Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type2_defi1);
                UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi1_nombre);
                UnityEngine.PlayerPrefs.SetInt("Type Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi1_recompense_type);
                UnityEngine.PlayerPrefs.SetInt("Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi1_recompense);
                // This must come after all six reads. GameObject.Find only returns active objects,
                // so once the screen is deactivated, any lookup of it would return null.
                UnityEngine.GameObject.Find("Défitoon Screen").SetActive(false);
                // The same flag is set by defitoon_annuler_choix, so choosing and cancelling both
                // let the player move again.
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                // The type is read back from the value just stored. For example, if defi1_type was
                // 6, the NPC name to visit is stored and the NPC phase set to 1; for any other
                // type, both keys keep their previous values.
                if (UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6) { UnityEngine.PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir"); UnityEngine.PlayerPrefs.SetInt("Phase PNJ Défi1", 1); }
                // Saving here writes the chosen challenge to disk at once, before any later step
                // can fail.
                UnityEngine.PlayerPrefs.Save();
            }
            else if (name == "Choisir2")
            {
                // This is the same sequence as for "Choisir1", but it reads the defi2_ fields of
                // the generator.
                UnityEngine.PlayerPrefs.SetInt("Progression Défi1", 0);
                UnityEngine.PlayerPrefs.SetInt("Type Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi2_type);
                UnityEngine.PlayerPrefs.SetString("Type Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type_str_defi2);
                UnityEngine.PlayerPrefs.SetInt("Niveau Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type2_defi2);
                UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi2_nombre);
                UnityEngine.PlayerPrefs.SetInt("Type Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi2_recompense_type);
                UnityEngine.PlayerPrefs.SetInt("Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi2_recompense);
                UnityEngine.GameObject.Find("Défitoon Screen").SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                if (UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6) { UnityEngine.PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir"); UnityEngine.PlayerPrefs.SetInt("Phase PNJ Défi1", 1); }
                UnityEngine.PlayerPrefs.Save();
            }
            else if (name == "Choisir3")
            {
                // This is the same sequence again, reading the defi3_ fields.
                UnityEngine.PlayerPrefs.SetInt("Progression Défi1", 0);
                UnityEngine.PlayerPrefs.SetInt("Type Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi3_type);
                UnityEngine.PlayerPrefs.SetString("Type Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type_str_defi3);
                UnityEngine.PlayerPrefs.SetInt("Niveau Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type2_defi3);
                UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi3_nombre);
                UnityEngine.PlayerPrefs.SetInt("Type Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi3_recompense_type);
                UnityEngine.PlayerPrefs.SetInt("Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi3_recompense);
                UnityEngine.GameObject.Find("Défitoon Screen").SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                if (UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6) { UnityEngine.PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir"); UnityEngine.PlayerPrefs.SetInt("Phase PNJ Défi1", 1); }
                UnityEngine.PlayerPrefs.Save();
            }
            else if (name == "Choisir4")
            {
                // This is the same sequence again, reading the defi4_ fields.
                UnityEngine.PlayerPrefs.SetInt("Progression Défi1", 0);
                UnityEngine.PlayerPrefs.SetInt("Type Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi4_type);
                UnityEngine.PlayerPrefs.SetString("Type Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type_str_defi4);
                UnityEngine.PlayerPrefs.SetInt("Niveau Cog Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().cog_type2_defi4);
                UnityEngine.PlayerPrefs.SetInt("Objectif Défi1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi4_nombre);
                UnityEngine.PlayerPrefs.SetInt("Type Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi4_recompense_type);
                UnityEngine.PlayerPrefs.SetInt("Récompense1", UnityEngine.GameObject.Find("Défitoon Screen").GetComponent<defitoon_generator_TTC>().defi4_recompense);
                UnityEngine.GameObject.Find("Défitoon Screen").SetActive(false);
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                if (UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6) { UnityEngine.PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir"); UnityEngine.PlayerPrefs.SetInt("Phase PNJ Défi1", 1); }
                UnityEngine.PlayerPrefs.Save();
            }
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
