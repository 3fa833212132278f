/*
 * Every five to nine whole seconds, picked by the integer Random.Range, moves this object to a
 * fixed point and spawns one Flunky copy there, stopping after ten.
 */
using UnityEngine;
 
public class Cog_Instantiate : MonoBehaviour
{
 public GameObject Flunky;
 
 public GameObject Bottom_Feeder;
 
 public float minuteur;
 
 public int compte_nb_spawn;
 
 // Use this for initialization
 void Start ()
 {
 minuteur = Random.Range(5, 10);
 }
 
 // Update is called once per frame
 void Update ()
 {
 minuteur -= Time.deltaTime;
 if (minuteur <= 0 && compte_nb_spawn < 10)
 {
 transform.position = new Vector3(200, 12, 1860);
 Instantiate(Flunky, transform.position, transform.rotation);
 compte_nb_spawn++;
 minuteur = Random.Range(5, 10);
 }
 }
}
