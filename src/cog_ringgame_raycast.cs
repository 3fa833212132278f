using UnityEngine;
using System.Collections;

/// <summary>
/// Cog that moves forward along -right and turns at walls. Rays 15 units long check ahead and to
/// each side.
/// </summary>
public class cog_ringgame_raycast : MonoBehaviour {

    /// <summary>
    /// Cooldown between turns, so a wall that is still ahead right after a turn does not cause
    /// another turn at once.
    /// </summary>
    public float minuteur = 2;

    void Start()
    {
        //défini le next turn dès le départ
        int next_turn = Random.Range(0, 6);
        // "NextTurn" holds a value from 0 to 5, because Random.Range with int arguments excludes
        // the upper bound.
        PlayerPrefs.SetInt("NextTurn", next_turn);
        Debug.Log(PlayerPrefs.GetInt("NextTurn"));
    }
		
	void Update () {
        //listes des variables utilisées
        //décompte du minuteur
        minuteur -= Time.deltaTime;
        float go_gauche = transform.eulerAngles.y + 90;
        float go_droite = transform.eulerAngles.y - 90;
        float retour = transform.eulerAngles.y + 180;


        //vélocité du cog
        Vector3 cog_velocity = (-transform.right) * 50;
        // The speed is fixed at 50, and 9.81 more is subtracted from the vertical speed each frame
        // on top of the current y velocity.
        cog_velocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
        GetComponent<Rigidbody>().velocity = cog_velocity;
        // Spin is cleared so collisions cannot change the cog's heading.
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);

        //vérifie si le raycast de face est vrai
        if (Physics.Raycast(transform.position, -transform.right, 15))
        {
            //vérifie si le timer/minuteur est passé sous 0
            if (minuteur < 0)
            {
                //vérifie si le raycast de gauche et de droite sont faux
                if ((!Physics.Raycast(transform.position, transform.forward, 15))
                    && (!Physics.Raycast(transform.position, -transform.forward, 15))
                    )
                {
                    //va à droite ou à gauche aléatoirement
                    int direction = Random.Range(0, 2);
                    // Random.Range(0, 2) returns only 0 or 1, so each side has an equal chance.
                    if (direction == 0)
                        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, go_gauche, transform.eulerAngles.z);
                    else transform.rotation = Quaternion.Euler(transform.eulerAngles.x, go_droite, transform.eulerAngles.z);

                    int next_turn = Random.Range(0, 6);
                    PlayerPrefs.SetInt("NextTurn", next_turn);
                    Debug.Log(PlayerPrefs.GetInt("NextTurn"));
                    minuteur = 1;
                }
                //sinon, si le raycast de gauche est faux
                else if ((!Physics.Raycast(transform.position, transform.forward, 15)))
                {
                    transform.rotation = Quaternion.Euler(transform.eulerAngles.x, go_gauche, transform.eulerAngles.z);
                    int next_turn = Random.Range(0, 6);
                    PlayerPrefs.SetInt("NextTurn", next_turn);
                    Debug.Log(PlayerPrefs.GetInt("NextTurn"));
                    minuteur = 1;
                }
                //sinon, si le raycast de droite est faux
                else if ((!Physics.Raycast(transform.position, -transform.forward, 15)))
                {
                    transform.rotation = Quaternion.Euler(transform.eulerAngles.x, go_droite, transform.eulerAngles.z);
                    int next_turn = Random.Range(0, 6);
                    PlayerPrefs.SetInt("NextTurn", next_turn);
                    Debug.Log(PlayerPrefs.GetInt("NextTurn"));
                    minuteur = 1;
                }
                //sinon, les raycast de gauche et de droite sont vrai
                else
                {
                    // Blocked ahead and on both sides, so the cog turns around by 180 degrees.
                    transform.rotation = Quaternion.Euler(transform.eulerAngles.x, retour, transform.eulerAngles.z);
                    int next_turn = Random.Range(0, 6);
                    PlayerPrefs.SetInt("NextTurn", next_turn);
                    Debug.Log(PlayerPrefs.GetInt("NextTurn"));
                    minuteur = 1;
                }
            }
        }
    }

    void Droite()
    {
        
    }

    IEnumerator Gauche()
    {
        float go_gauche = transform.eulerAngles.y - 90;

        yield return new WaitForSeconds(1);
    }

    void Haut()
    {
        

    }

    void Bas()
    {
        
    }
}
