/*
 * Holds scene references and two public integers for experience values; no methods act on them
 * here.
 */
using UnityEngine;

public class camera_fight : MonoBehaviour 
{
	public GameObject music;
	public GameObject cam1;
	public GameObject cam2;
	private GameObject fight;
	private GameObject fight_gag_screen;
	private GameObject Lancer_EXP;
	private GameObject Eclaboussure_EXP;
	private GameObject book;
	public int Throwxp_avantfight=0;
	public int Squirtxp_avantfight=0;
}
