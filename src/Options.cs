/*
 * Runs the powerup browser screen. One index, powerupNumber, runs from 1 to powerupMax and selects
 * which material, title and description the preview image and two Text labels show. Awake sets the
 * index and range and finds the labels by object name. _adjustLeft and _adjustRight step the index
 * with wraparound and redraw through _changeInterface.
 */
using UnityEngine;

public class Options : MonoBehaviour
{
	// PUBLIC VARIABLES
	public UnityEngine.UI.Text powerupTitle;
	public UnityEngine.UI.Text powerupDesc;
	public int powerupNumber;
	public int powerupMax;
	public UnityEngine.UI.Image powerupIntSprite;

	public Material powerupMAT_DoubleFood;
	public Material powerupMAT_Ghost;
	public Material powerupMAT_LandMine;
	public Material powerupMAT_Rocket;
	public Material powerupMAT_SnakeEyes;

	public static Options Instance_Options;

	public void Awake()
	{
		Instance_Options = this;
		// Matches the five cases in _changeInterface; a larger maximum would reach indexes with no
		// case and leave the previous entry on screen.
		powerupMax = 5;
		// Awake does not call _changeInterface, so the labels keep their scene text until the
		// first arrow press.
		powerupNumber = 1;
		powerupIntSprite = GameObject.Find ("PowerupTexture").GetComponent<UnityEngine.UI.Image> ();
		powerupTitle = GameObject.Find ("Title").GetComponent<UnityEngine.UI.Text> ();
		powerupDesc = GameObject.Find ("Desc").GetComponent<UnityEngine.UI.Text> ();
	}

	public void _changeInterface()
	{
		switch (powerupNumber) 
		{
		case 1:
			powerupIntSprite.material = powerupMAT_DoubleFood;
			powerupTitle.text = "Double Food";
			powerupDesc.text = "Double the growth of your Snake for each food you eat.";
			break;

		case 2:
			powerupIntSprite.material = powerupMAT_Ghost;
			powerupTitle.text = "Ghost";
			powerupDesc.text = "Steals the enemy powerup.";
			break;

		case 3:
			powerupIntSprite.material = powerupMAT_LandMine;
			powerupTitle.text = "Land Mine";
			powerupDesc.text = "Plants a Land Mine from your tail.\n Any Snake who steps on it is instantly destroyed.";
			break;

		case 4:
			powerupIntSprite.material = powerupMAT_Rocket;
			powerupTitle.text = "Rocket";
			powerupDesc.text = "Cut off the enemy tail or shoot his head for the kill.\n Be Careful as this can also cut your tail.";
			break;

		case 5:
			powerupIntSprite.material = powerupMAT_SnakeEyes;
			powerupTitle.text = "Snake Eyes";
			powerupDesc.text = "Gives an instant growth of random size (1-6).";
			break;
		}
	}

	public void _adjustLeft()
	{
		// Wraps downward: from 1 the index drops to 0 and is reset to powerupMax, 5.
		powerupNumber--;
		if (powerupNumber <= 0)
			powerupNumber = powerupMax;
		_changeInterface ();
	}

	public void _adjustRight()
	{
		powerupNumber++;
		// Wraps upward: from 5 the index rises to 6, exceeds powerupMax and returns to 1.
		if (powerupNumber > powerupMax)
			powerupNumber = 1;
		_changeInterface ();
	}

	public void _optionsToMainMenu()
	{
		// Loads the scene named "GameOver" through the older Application.LoadLevel call.
		Application.LoadLevel("GameOver");
	}
}
