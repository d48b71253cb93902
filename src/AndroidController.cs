using UnityEngine;
using UnityEngine.UI;

/* 
 * AndroidController
 * Controls what happens when you press a button
 * Works especially for Android device
 * 
 * Contains booleans for communication to Players for character movement
 * Also executes Button call functions within
 */ 

public class AndroidController : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can read the button flags through this one reference. If
    /// several instances exist, the last one to wake wins.
    /// </summary>
    public static AndroidController andrCntrlInstance;                      // Making this an Instance
	
	// Boolean keepers are PUBLIC for visibility from other scripts
	public bool isPressed_blueDown; 	
	public bool isPressed_blueUp;
    public bool isPressed_blueLeft;
    public bool isPressed_blueRight;
	public bool isPressed_redDown;
    public bool isPressed_redUp;
    public bool isPressed_redLeft;
	public bool isPressed_redRight;
    public bool isPressed_redPOW;
    public bool isPressed_bluePOW;
    public bool isPressed_Resume;

    public Button RedUp;
    public Button RedDown;
    public Button RedLeft;
    public Button RedRight;

	// Use this for initialization
	public void Awake ()
    {
        // Assigned before the lookups below, so the reference is set even if one of them throws.
        andrCntrlInstance = this;

        // GameObject.Find only sees active objects. These buttons must be active when Awake runs,
        // or GetComponent is called on null and throws.
        RedUp = GameObject.Find("RedUp").GetComponent<Button>();
        
        RedDown = GameObject.Find("RedDown").GetComponent<Button>();
        
        RedLeft = GameObject.Find("RedLeft").GetComponent<Button>();
        
        RedRight = GameObject.Find("RedRight").GetComponent<Button>();
        
    }


    /* "OnButtonDown" functions for the keepers
	 * should be set in the Event section of the Inspector
	 * NOTE: These only work for keeping booleans true!!
	 * */

    public void _blueDown()
    {
        isPressed_blueDown = true;

    }

    public void _blueLeft()
    {
        isPressed_blueLeft = true;
    }

    public void _blueRight()
    {
        isPressed_blueRight = true;
    }

    public void _blueUp()
    {
        isPressed_blueUp = true;
    }

    public void _redDown()
	{
		isPressed_redDown = true;
      
    }

	public void _redLeft()
    {
        isPressed_redLeft = true;
    }

	public void _redRight()
	{
		isPressed_redRight = true;
    }

    public void _redUp()
    {
        isPressed_redUp = true;
    }


    /// <summary>
    /// Like the other handlers, this only ever sets its flag to true. Clearing it is up to whatever
    /// reads it.
    /// </summary>
    public void _redPOW()
    {
        isPressed_redPOW = true;
    }

    public void _bluePOW()
    {
        isPressed_bluePOW = true;
    }

    public void _backToMenu()
    {
        Application.LoadLevel("GameOver");
    }

    public void _resume()
    {
        isPressed_Resume = true;
    }

    

}
