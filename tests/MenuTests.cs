/*
 * Drives the menu, rules and power-up guide scenes by clicks and keys. It checks the PlayerPrefs
 * each scene writes, the label texts it shows, the scenes it loads and the ad lines it prints.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuResetsTheMatchAndItsButtonsPickTheModeAndScene()
	{
		// These values are set before the menu's first frame. After that frame they read 1, 0, 0,
		// 0.
		PlayerPrefs.SetInt("gameStat_Round", 4);
		PlayerPrefs.SetInt("gameStat_RedRounds", 2);
		PlayerPrefs.SetInt("gameStat_BlueRounds", 3);
		PlayerPrefs.SetInt("gameStat_isAI", 1);
		Frames(1);
		Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { PlayerPrefs.GetInt("gameStat_Round"), PlayerPrefs.GetInt("gameStat_RedRounds"),
			PlayerPrefs.GetInt("gameStat_BlueRounds"), PlayerPrefs.GetInt("gameStat_isAI") });
		// The menu's score text becomes a single space.
		Assert.Equal(" ", host.Get<GameOverScript>().score.text);

		Run("click MainMenuButtons._click_Solo");
		Frames(1);
		// Going to the rules prints one ad line. The second mode adds another, so the count
		// reaches 2.
		Assert.Equal(("SetRules", "Solo", 1), (host.sceneName, PlayerPrefs.GetString("GameMode"), Printed("[ad]")));
		// A wait of 0.02 s rounds to one frame. That is enough here, because a requested level is
		// loaded at the end of the frame.
		Run("click SetPowerup._toMenuBack", "wait 0.02", "click MainMenuButtons._click_VSPlayer2", "wait 0.02");
		Assert.Equal(("SetRules", "VS Player 2", 2), (host.sceneName, PlayerPrefs.GetString("GameMode"), Printed("[ad]")));
		Run("click SetPowerup._toMenuBack", "wait 0.02", "click MainMenuButtons._click_PowerupsList", "wait 0.02");
		Assert.Equal("Options", host.sceneName);
	}

	[Fact]
	public void RulesStartAtTheDefaultsAndTheButtonsCycleThem()
	{
		Run("click MainMenuButtons._click_Solo");
		// The first frame loads SetRules at its end. The second frame runs its scripts' Start,
		// which writes the defaults checked here.
		Frames(2);
		Assert.Equal((1, 1, "NORMAL", 3, 10, "Retro"), (PlayerPrefs.GetInt("set_Powerups"), PlayerPrefs.GetInt("set_Events"),
			PlayerPrefs.GetString("set_Difficulty"), PlayerPrefs.GetInt("set_GameSpeed"), PlayerPrefs.GetInt("set_Rounds"), PlayerPrefs.GetString("set_Theme")));

		Run("click SetPowerup._setPowerup", "click SetPowerup._setEvents");
		Assert.Equal((0, "Powerups = OFF", 0, "Events = OFF"), (PlayerPrefs.GetInt("set_Powerups"), Text("Text_NewPowerup"),
			PlayerPrefs.GetInt("set_Events"), Text("Text_NewEvents")));
		Run("click SetPowerup._setPowerup");
		Assert.Equal("Powerups = ON", Text("Text_NewPowerup"));

		string difficulties = "";
		// Each press moves to the next difficulty with its game speed: HARD 2, INSANE 1, VERY EASY
		// 6, EASY 4, and back to NORMAL 3.
		for (int press = 0; press < 5; press++)
		{
			Run("click SetPowerup._setDifficulty");
			difficulties += Text("Text_NewDifficulty") + " " + PlayerPrefs.GetInt("set_GameSpeed") + ";";
		}
		Assert.Equal("Difficulty = HARD 2;Difficulty = INSANE 1;Difficulty = VERY EASY 6;Difficulty = EASY 4;Difficulty = NORMAL 3;", difficulties);

		string rounds = "";
		for (int press = 0; press < 3; press++)
		{
			Run("click SetPowerup._setRounds");
			rounds += Text("Text_NewRounds") + PlayerPrefs.GetInt("set_Rounds") + ";";
		}
		// Each entry is the label text followed directly by the saved number. So "Rounds = 15" and
		// 15 join into "Rounds = 1515". The cycle runs 15, 5, 10.
		Assert.Equal("Rounds = 1515;Rounds = 55;Rounds = 1010;", rounds);

		Run("click SetPowerup._setTheme");
		Assert.Equal(("Theme = Asteroid Mines", "Asteroid Mines"), (Text("Text_NewTheme"), PlayerPrefs.GetString("set_Theme")));
		Run("click SetPowerup._setTheme");
		Assert.Equal(("Theme = Retro", "Retro"), (Text("Text_NewTheme"), PlayerPrefs.GetString("set_Theme")));

		Run("click SetPowerup.ShowAd");
		// ShowAd adds one ad line to the one printed on entering the rules, which gives 2.
		Assert.Equal(2, Printed("[ad]"));
		Run("click SetPowerup._toGame", "wait 0.02");
		Assert.Equal("MainGame", host.sceneName);
	}

	[Fact]
	public void PowerupGuideStepsThroughTheFiveAndWraps()
	{
		Run("click MainMenuButtons._click_PowerupsList", "wait 0.04");
		Assert.Equal("powerupMAT_DoubleFood", host.Get<Options>().powerupIntSprite.material.name);
		// Going left from Double Food wraps round to Snake Eyes, and going right from Snake Eyes
		// comes back to Double Food. Three more right presses from Double Food reach Rocket.
		Run("click Options._adjustLeft");
		Assert.Equal(("Snake Eyes", "Gives an instant growth of random size (1-6).", "powerupMAT_SnakeEyes"),
			(Text("Title"), Text("Desc"), host.Get<Options>().powerupIntSprite.material.name));
		Run("click Options._adjustRight");
		Assert.Equal("Double Food", Text("Title"));
		Run("click Options._adjustRight", "click Options._adjustRight", "click Options._adjustRight");
		Assert.Equal(("Rocket", "powerupMAT_Rocket"), (Text("Title"), host.Get<Options>().powerupIntSprite.material.name));
		Run("click Options._optionsToMainMenu", "wait 0.02");
		Assert.Equal("GameOver", host.sceneName);
	}

	[Fact]
	public void KeyChangeSavesTheNextKeyForTheChosenControlOnly()
	{
		Run("click MainMenuButtons._click_PowerupsList", "wait 0.04");
		// Left is chosen, 6 frames pass with no key, and then Up is clicked. The J pressed next is
		// saved under keyRed_Left as 106 (KeyCode A is 97), and keyRed_Up stays 0.
		Run("click ChangeButtonScr._changeP1Left", "wait 0.1", "click ChangeButtonScr._changeP1Up", "key J", "wait 0.02");
		Assert.Equal((106, 0), (PlayerPrefs.GetInt("keyRed_Left"), PlayerPrefs.GetInt("keyRed_Up")));

		Run("click ChangeButtonScr._changeP1Right", "key L", "wait 0.02", "click ChangeButtonScr._changeP1Down", "key K", "wait 0.02");
		// L and K give 108 and 107 for Right and Down, and the earlier Left key is kept.
		Assert.Equal((108, 107, 106), (PlayerPrefs.GetInt("keyRed_Right"), PlayerPrefs.GetInt("keyRed_Down"), PlayerPrefs.GetInt("keyRed_Left")));
	}
}
