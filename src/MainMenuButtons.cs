using UnityEngine;

/* 
 * MainMenuButtons
 * What the buttons in the Main Menu do
 * 
 * All handling of players is only for "Solo", "VSPlayer2" and "VS AI"
 */

public class MainMenuButtons : MonoBehaviour
{


    public void _click_Solo()
    {
        // Stored before loading so the next scene can read the mode from PlayerPrefs. Readers must
        // compare against this exact string.
        PlayerPrefs.SetString("GameMode", "Solo");
        // Relies on Instance_GOS having been set by a GameOverScript's Awake. If it was never set,
        // this throws before the scene loads.
        GameOverScript.Instance_GOS.ShowAd();
        Application.LoadLevel("SetRules");
    }

    public void _click_VSPlayer2()
    {
        PlayerPrefs.SetString("GameMode", "VS Player 2");
        GameOverScript.Instance_GOS.ShowAd();
        Application.LoadLevel("SetRules");
    }

    public void _click_VSAI()
    {
        PlayerPrefs.SetString("GameMode", "VS AI");
        GameOverScript.Instance_GOS.ShowAd();
        Application.LoadLevel("SetRules");
    }

    public void _click_PowerupsList()
    {
        Application.LoadLevel("Options");
    }

}
