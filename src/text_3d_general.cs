using UnityEngine;

[System.Serializable]
public class text_3d_general : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Runs every frame and copies the character's yaw plus 90 degrees, so the label keeps
		// facing it. The lookup fails if no object has that exact name.
		float yaw = GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y + 90;
		// Only y changes; pitch and roll stay as they are in the editor.
		Vector3 angles = transform.eulerAngles;
		
		angles.y = yaw;
		transform.eulerAngles = angles;
	}
	
	public virtual void Main () {}
}
