using UnityEngine;

/* 
 * ChangeButtonScr
 * Handles what happens when pressing the button to enter change mode
 * Where you change which button you want the function to corresponds to
 */

public class ChangeButtonScr : MonoBehaviour {

	public static ChangeButtonScr changeBTNInstance;		// Making this an Instance
	/// <summary>
	/// Acts as a lock. While it is true, further change requests are ignored, so only the first
	/// button pressed is recorded until the next key pressed is saved in Update.
	/// </summary>
	public bool isChangingButton;
	public string buttonToChange;


	// Use this for initialization
	public void Awake () 
	{
		changeBTNInstance = this;
	}

	void Update()
	{
		// The next key pressed is saved as its KeyCode number under the control being changed.
		if(isChangingButton == true)
		{
			foreach(KeyCode pressedKey in System.Enum.GetValues(typeof(KeyCode)))
			{
				if(Input.GetKeyDown(pressedKey))
				{
					PlayerPrefs.SetInt(buttonToChange, (int)pressedKey);
					isChangingButton = false;
					break;
				}
			}
		}
	}


	/// <summary>
	/// Each handler writes buttonToChange only when no change is already in progress.
	/// </summary>
	public void _changeP1Up()
	{
		if(isChangingButton == false)
		{
			buttonToChange = "keyRed_Up";
			isChangingButton = true;
		}
	}

	public void _changeP1Down()
	{
		if(isChangingButton == false)
		{
			buttonToChange = "keyRed_Down";
			isChangingButton = true;
		}
	}

	public void _changeP1Left()
	{
		if(isChangingButton == false)
		{
			buttonToChange = "keyRed_Left";
			isChangingButton = true;
		}
	}

	public void _changeP1Right()
	{
		if(isChangingButton == false)
		{
			buttonToChange = "keyRed_Right";
			isChangingButton = true;
		}
	}





}
