/*
 * Holds the five labels of the settings scene behind a static instance, so that SetPowerup can
 * rewrite them.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * PowerupText
 * Settings for the Setting Scene
 */ 

public class PowerupText : MonoBehaviour {

    public static PowerupText rulesTextInstance;                        // Making this an Instance

    public Text textPowerup;
    public Text textDifficulty;
    public Text textRounds;
    public Text textTheme;
    public Text textEvents;

    public void Awake()
    {
        rulesTextInstance = this;
    }

    /// <summary>
    /// The labels are found by object name in Start, after every Awake has run. If an object is
    /// renamed, Find returns null and GetComponent throws.
    /// </summary>
    void Start()
    {
        textPowerup = GameObject.Find("Text_NewPowerup").GetComponent<Text>();
        textDifficulty = GameObject.Find("Text_NewDifficulty").GetComponent<Text>();
        textRounds = GameObject.Find("Text_NewRounds").GetComponent<Text>();
        textTheme = GameObject.Find("Text_NewTheme").GetComponent<Text>();
        textEvents = GameObject.Find("Text_NewEvents").GetComponent<Text>();
    }


}
