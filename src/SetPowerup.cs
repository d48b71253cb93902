/*
 * Button handlers for the settings scene. Each reads a setting from PlayerPrefs, writes the next
 * value in its cycle, and updates the matching label through PowerupText's static instance, which
 * must already be set. Powerups and events toggle between 1 and 0, difficulty and rounds step
 * through fixed cycles, and the theme swaps between two names.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/*
 * This SetPowerup handles all button functions for changing the games settings
 * 
 * It also change the text that corresponds to our chages.
 * 
 * This script is located in the Scene OptionsMenu for changing the settings
 */ 

public class SetPowerup : MonoBehaviour {

    public void _setPowerup()
    {
        // Any value other than 1, including an unset key that GetInt reads as 0, switches powerups
        // on.
        if (PlayerPrefs.GetInt("set_Powerups") == 1)
        {
            PlayerPrefs.SetInt("set_Powerups", 0);
            PowerupText.rulesTextInstance.textPowerup.text = "Powerups = OFF";
        }

        else
        {
            PlayerPrefs.SetInt("set_Powerups", 1);
            PowerupText.rulesTextInstance.textPowerup.text = "Powerups = ON";
        }
    }

    public void _setEvents()
    {
        if (PlayerPrefs.GetInt("set_Events") == 1)
        {
            PlayerPrefs.SetInt("set_Events", 0);
            PowerupText.rulesTextInstance.textEvents.text = "Events = OFF";
        }
        else
        {
            PlayerPrefs.SetInt("set_Events", 1);
            PowerupText.rulesTextInstance.textEvents.text = "Events = ON";
        }
    }

		public void _setDifficulty()
		{
        // Difficulty cycles NORMAL, HARD, INSANE, VERY EASY, EASY and back to NORMAL. Each step
        // also stores a game speed: HARD 2, INSANE 1, VERY EASY 6, EASY 4, NORMAL 3. A stored
        // string outside this list matches no branch, so the press changes nothing.
        if (PlayerPrefs.GetString("set_Difficulty") == "NORMAL")
        {
            PlayerPrefs.SetString("set_Difficulty", "HARD");
            PowerupText.rulesTextInstance.textDifficulty.text = "Difficulty = HARD";
            PlayerPrefs.SetInt("set_GameSpeed", 2);
        }
        else if (PlayerPrefs.GetString("set_Difficulty") == "HARD")
        {
            PlayerPrefs.SetString("set_Difficulty", "INSANE");
            PowerupText.rulesTextInstance.textDifficulty.text = "Difficulty = INSANE";
            PlayerPrefs.SetInt("set_GameSpeed", 1);

        }

        else if (PlayerPrefs.GetString("set_Difficulty") == "INSANE")
        {
            PlayerPrefs.SetString("set_Difficulty", "VERY EASY");
            PowerupText.rulesTextInstance.textDifficulty.text = "Difficulty = VERY EASY";
            PlayerPrefs.SetInt("set_GameSpeed", 6);
        }
        else if (PlayerPrefs.GetString("set_Difficulty") == "VERY EASY")
        {
            PlayerPrefs.SetString("set_Difficulty", "EASY");
            PowerupText.rulesTextInstance.textDifficulty.text = "Difficulty = EASY";
            PlayerPrefs.SetInt("set_GameSpeed", 4);
        }
        else if (PlayerPrefs.GetString("set_Difficulty") == "EASY")
        {
            PlayerPrefs.SetString("set_Difficulty", "NORMAL");
            PowerupText.rulesTextInstance.textDifficulty.text = "Difficulty = NORMAL";
            PlayerPrefs.SetInt("set_GameSpeed", 3);
        }


    }

		public void _setRounds()
		{
        // Rounds cycle 5, 10, 15 and back to 5. Any other stored value, such as an unset key read
        // as 0, is left unchanged.
        if (PlayerPrefs.GetInt("set_Rounds") == 5)
        {
            PlayerPrefs.SetInt("set_Rounds", 10);
            PowerupText.rulesTextInstance.textRounds.text = "Rounds = 10";
        }

        else if (PlayerPrefs.GetInt("set_Rounds") == 10)
        {
            PlayerPrefs.SetInt("set_Rounds", 15);
            PowerupText.rulesTextInstance.textRounds.text = "Rounds = 15";
            
        }
        else if (PlayerPrefs.GetInt("set_Rounds") == 15)
        {
            PlayerPrefs.SetInt("set_Rounds", 5);
            PowerupText.rulesTextInstance.textRounds.text = "Rounds = 5";
        }
    }

    public void _setTheme()
    {
        // The theme swaps between Retro and Asteroid Mines; any other stored string is left
        // unchanged.
        if (PlayerPrefs.GetString("set_Theme") == "Retro")
        {
            PlayerPrefs.SetString("set_Theme", "Asteroid Mines");
            PowerupText.rulesTextInstance.textTheme.text = "Theme = Asteroid Mines";
        }

        else if (PlayerPrefs.GetString("set_Theme") == "Asteroid Mines")
        {
            PlayerPrefs.SetString("set_Theme", "Retro");
            PowerupText.rulesTextInstance.textTheme.text = "Theme = Retro";

        }
    }

    public void _toGame()
	{
		// Scenes are loaded by name, so these strings must match scenes included in the build.
		Application.LoadLevel("MainGame");
		
	}

	public void _toMenuBack()
	{
		Application.LoadLevel("GameOver");

    }

    // Ads
    public void ShowAd()
    {
        // Show is called only when an ad is ready.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
