/*
 * Closes the challenge-choice screen and lets the player move again, without storing a challenge
 * or calling PlayerPrefs.Save.
 */
using System;

[Serializable]
public class defitoon_annuler_choix : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        UnityEngine.GameObject.Find("Défitoon Screen").SetActive(false);
        UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
