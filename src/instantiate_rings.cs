/*
 * Spawns ten copies of a ring prefab ahead of this object, then, while the "game_on" preference is
 * 1, pushes the player forward each frame and lets the arrow keys shift it.
 */
using UnityEngine;

public class instantiate_rings : MonoBehaviour {

	public GameObject tramway_ring;
    public Transform cam;
    public int i;
	
	// Use this for initialization
	void Start () {
        // Overwrites any inspector value, so the moved object is always the player found by name;
        // the rings use integer Random.Range, giving offsets -5 to 4, spaced 20 units apart in z.
        cam = GameObject.Find("Toon_Prototype_1").transform;

        //instancie 10 anneaux de manière aléatoire
        for (i = 0; i < 10; i++)
            Instantiate(tramway_ring, transform.position + new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), 20 * i), transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("game_on") == 1)
        {
            // Adds 0.2 world units along z every frame, not scaled by frame time.
            float new_loc_z = cam.position.z + 0.2f;
            Vector3 cam_pos = cam.position;
            cam_pos.z = new_loc_z;
            cam.position = cam_pos;
            

            //mouvement des tirets (de biais et autres)
            if (Input.GetKey(KeyCode.UpArrow))
            {
                // Translate uses the player's local axes, so Up moves it along its own left, not
                // world up.
                cam.transform.Translate(.1f * Vector3.left);
            }

            if (Input.GetKey(KeyCode.DownArrow))
            {
                cam.transform.Translate(.1f * Vector3.right);
            }

            if (Input.GetKey(KeyCode.RightArrow))
            {
                cam.transform.Translate(.1f * Vector3.back);
            }

            if (Input.GetKey(KeyCode.LeftArrow))
            {
                cam.transform.Translate(.1f * Vector3.forward);
            }
        }
    }
}
