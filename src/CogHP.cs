using UnityEngine;
 
/// <summary>
/// Copies a cog's stats from its "Cog Description" child once, just after spawning.
/// </summary>
public class CogHP : MonoBehaviour
{
 public float cog_hp;
 
 public float cog_hp_base;
 
 public float minuteur;
 
 public string cog_name;
 
 public int cog_level;
 
 public string cog_type;
 
 // Use this for initialization
 void Start ()
 {
 }
 
 // Update is called once per frame
 void Update ()
 {
 // On attend 0,1 seconde avant de récupérer les stats du Cog
 if (minuteur >= 0)
 minuteur += Time.deltaTime;
 // The 0.1 s wait gives the description component time to fill in its values. Setting minuteur to
 // -1 stops the timer, so the copy runs only once.
 if (minuteur > 0.1f)
 {
 minuteur = -1;
 cog_hp = transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().hp;
 // cog_hp_base keeps the starting hp and does not change when cog_hp is reduced.
 cog_hp_base = transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().hp;
 cog_name = transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_name;
 cog_type = transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_family;
 cog_level = transform.FindChild("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_level;
 }
 }
}
