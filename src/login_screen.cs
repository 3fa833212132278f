/*
 * Login menu: on wake it sends players whose Already register preference is not 1 to the First
 * Login scene. Hovering the object named Plane shows the text label, and clicking it loads
 * TTC_Playground, while clicking Plane_Quitter quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class login_screen : MonoBehaviour
{
	public login_screen()
	{
	}
	public virtual void  Awake()
	{
		if (PlayerPrefs.GetInt("Already register") != 1)
		{
			SceneManager.LoadScene("First Login");
		}
		
	}
	
	public virtual void  Start()
	{
		// Writes any changed preferences to disk.
		PlayerPrefs.Save();
	}
	
	public virtual void  OnMouseOver()
	{
       	string object_name = name;
		if (object_name == "Plane")
		{
			GameObject.Find("text").GetComponent<GUIText>().enabled = true;
		}
	}
	
	public virtual void  OnMouseDown()
	{
       	string object_name = name;
		if (object_name == "Plane")
		{
			SceneManager.LoadScene("TTC_Playground");
		}
		else if (object_name == "Plane_Quitter")
		{
			Application.Quit();
		}
	}
	
	public virtual void  OnMouseExit()
	{
       	string object_name = name;
		if (object_name == "Plane")
		{
			GameObject.Find("text").GetComponent<GUIText>().enabled = false;
		}
	}
}
