/*
 * Holds the effect prefab references assigned in the Inspector and publishes itself through a
 * static field in Awake; sfxHandler reaches these prefabs through that field when it creates
 * effects.
 */
using UnityEngine;

public class sfxList : MonoBehaviour
{
	// PUBLIC VARIABLES
	public GameObject sfx_None;
	public GameObject sfx_Explosion01;
	public GameObject sfx_Grow;
	public GameObject sfx_GetPowerup;

	public GameObject sfx_TXT_DoubleFood;
	public GameObject sfx_TXT_Ghost;
	public GameObject sfx_TXT_LandMine;
	public GameObject sfx_TXT_Rocket;
	public GameObject sfx_TXT_SnakeEyes;

	public GameObject sfx_Ghost;

	public static sfxList Instance_sfxList;

	// Use this for initialization
	public void Awake()
	{
		Instance_sfxList = this;
	}
}
