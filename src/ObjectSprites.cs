/*
 * Builds the scene objects for in-game items and the background from prefabs chosen by the saved
 * "set_Theme" string. _createObjectSprite turns a rotation word into a Quaternion and instantiates
 * a placeholder prefab. Where a themed mine or rocket prefab applies, it swaps the placeholder for
 * that prefab. It then wraps the result in an ObjectClass named from a running counter.
 * _setBackground instantiates a background prefab for the Asteroid Mines theme only.
 */
using UnityEngine;

public class ObjectSprites : MonoBehaviour
{
	// PUBLIC VARIABLES
	public static ObjectSprites Instance_objSprites;

	//=====================================================================
	// SPRITE TYPES
	public GameObject objSprite_None;

	// LAND MINES
	public GameObject objSprite_LandMine_Retro;
	public GameObject objSprite_LandMine_AstMines;

	// ROCKET
	public GameObject objSprite_Rocket_Default;

	// BACKGROUND
	public GameObject bg_MainBg;
	public GameObject bg_AstMines;



	//=====================================================================
	// ITEM COUNTER
	public int objectsCount;



	public void Awake()
	{
		Instance_objSprites = this;
	}



	public ObjectClass _createObjectSprite(string spriteType, string newRotation, int cr8obj_posX, int cr8obj_posY)
	{
		ObjectClass objectInstance;

		// Any rotation word other than "left", "up" or "down" keeps identity, so "right" or an
		// unknown word faces the default way; "left" flips about Y rather than turning about Z.
		Quaternion newQuat = Quaternion.identity;

		switch (newRotation)
		{
			case "left":
				newQuat = Quaternion.Euler (new Vector3 (0, 180, 0));
				break;
			case "up":
				newQuat = Quaternion.Euler (new Vector3 (0, 0, 90));
				break;
			case "down":
				newQuat = Quaternion.Euler (new Vector3 (0, 0, 270));
				break;
		}

		// CREATE PRIMITIVE SPRITE
		GameObject objectInstSprite = Instantiate (objSprite_None, new Vector2 (cr8obj_posX, cr8obj_posY), newQuat) as GameObject;

		//----------------------------------------
		// FEED & PASS DATA TO OBJECT CLASS

		switch (spriteType) 
		{
		case "Land Mine":

			if (PlayerPrefs.GetString ("set_Theme") == "Retro") {
				Destroy (objectInstSprite);
				objectInstSprite = Instantiate (objSprite_LandMine_Retro, new Vector2 (cr8obj_posX, cr8obj_posY), newQuat) as GameObject;
			} else if (PlayerPrefs.GetString ("set_Theme") == "Asteroid Mines") {
				Destroy (objectInstSprite);
				objectInstSprite = Instantiate (objSprite_LandMine_AstMines, new Vector2 (cr8obj_posX, cr8obj_posY), newQuat) as GameObject;
			}
			
			break;

		case "Rocket":

			if (PlayerPrefs.GetString ("set_Theme") == "Retro") {
				Destroy (objectInstSprite);
				objectInstSprite = Instantiate (objSprite_Rocket_Default, new Vector2 (cr8obj_posX, cr8obj_posY), newQuat) as GameObject;

			} else {
				Destroy (objectInstSprite);
				objectInstSprite = Instantiate (objSprite_Rocket_Default, new Vector2 (cr8obj_posX, cr8obj_posY), newQuat) as GameObject;
			}

			break;
		}
			

		// PASS DATA FROM VARIABLES TO TARGET UNIT WITH NEW DATA EVALS
		objectInstance = new ObjectClass ( objectInstSprite, "obj" + objectsCount, "left", cr8obj_posX, cr8obj_posY);
		// Incremented after the name is built, so the first object is "obj0".
		objectsCount++;

		return objectInstance;
	}
	//----------------------------------------



	public void _setBackground()
	{
		switch (PlayerPrefs.GetString ("set_Theme")) 
		{
		case "Asteroid Mines":
			// The new instance replaces the bg_MainBg reference. Retro, the Default themes and any
			// unknown theme string create nothing and leave the reference as it was.
			bg_MainBg = Instantiate (bg_AstMines, new Vector3 (0, 0, 3.96f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
			break;

		case "Retro":
		case "Default":
		case "Default+":
			break;
		}

	}


}
