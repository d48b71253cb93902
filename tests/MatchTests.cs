/*
 * Plays whole rounds through the example host in the two-player and AI modes. It checks how a
 * wall, a body or a head-on crash is scored, saved in PlayerPrefs and shown on both HUD sides. It
 * also checks how a round goes on through the Reset scene or ends the match, and when an ad is
 * shown.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	[Fact]
	public void ADeathGivesTheOtherSnakeAPointAndTheNextRoundFollows()
	{
		// Both snakes start with 8 segments, and Blue's head starts at x 13.
		MainGame game = Play("_click_VSPlayer2");
		Assert.Equal((8, 8, 14 - 1), (game.RedSnake.Count, game.BlueSnake.Count, game.BlueSnake[0].tilePosX));
		// With no turns, Red is the one to die within 41 steps, so the point goes to Blue.
		Steps(41);
		Assert.Equal(("Blue Snake gets a point!", "Next round in 5 seconds..."), (Text("Headline2"), Text("Subline2")));
		Assert.Equal((1, 0, 2), (PlayerPrefs.GetInt("gameStat_BlueRounds"), PlayerPrefs.GetInt("gameStat_RedRounds"), PlayerPrefs.GetInt("gameStat_Round")));
		Assert.Equal(("1", "Round 2"), (Text("RedUI_BlueScore"), Text("BlueUI_RoundNum")));
		Assert.Equal(1, Printed("[sound] SND_SnakeDeath"));

		// The death screen runs for 300 frames, which is 5 s at 1/60 s. Reset is loaded at the end
		// of the 300th frame, so after 299 frames the scene is still MainGame.
		Frames(299);
		Assert.Equal("MainGame", host.sceneName);
		Frames(1);
		Assert.Equal("Reset", host.sceneName);
		// Reset hands back to MainGame within two frames, and Blue's point and the round number
		// survive the reload through PlayerPrefs.
		Frames(2);
		Assert.Equal(("MainGame", "Round 2", "1", "0"), (host.sceneName, Text("RedUI_RoundNum"), Text("BlueUI_BlueScore"), Text("BlueUI_RedScore")));
	}

	[Fact]
	public void BlueHittingRedsBodyGivesRedThePoint()
	{
		MainGame game = Play("_click_VSPlayer2");
		// Blue is turned down after 6 steps. After 17 more steps its head is at (7, -8) and still
		// alive, and the next step takes it into Red's body.
		Steps(6);
		Run("click AndroidController._blueDown");
		Steps(17);
		Assert.Equal((true, 7, -8), (game.player2Data.isAlive, game.BlueSnake[0].tilePosX, game.BlueSnake[0].tilePosY));
		Steps(1);
		Assert.Equal("Red Snake gets a point!", Text("Headline1"));
		Assert.Equal(1, PlayerPrefs.GetInt("gameStat_RedRounds"));
	}

	/// <summary>Round 5 of 5 at 2-2: Blue turns into the top wall, Red runs into the right wall, or the heads meet.</summary>
	[Theory]
	[InlineData("blue hits the wall", "Red Snake Wins!", 3, 2)]
	[InlineData("red hits the wall", "Blue Snake Wins!", 2, 3)]
	[InlineData("heads meet", "It's a tie!", 2, 2)]
	public void LastRoundCountsItsPointForTheWinner(string ending, string headline, int redRounds, int blueRounds)
	{
		// A wait of 0.04 s is 2 frames, which is enough to load SetRules and run its Start. Two
		// _setRounds clicks take the rounds from 10 to 15 and then to 5, as MenuTests shows.
		Run("click MainMenuButtons._click_VSPlayer2", "wait 0.04", "click SetPowerup._setRounds", "click SetPowerup._setRounds");
		// These keys are set only after the menu has been left, because the menu's first frame
		// resets them.
		PlayerPrefs.SetInt("gameStat_Round", 5);
		PlayerPrefs.SetInt("gameStat_RedRounds", 2);
		PlayerPrefs.SetInt("gameStat_BlueRounds", 2);
		MainGame game = Play(null);
		if (ending == "blue hits the wall")
			Run("click AndroidController._blueUp");
		if (ending == "heads meet")
		{
			Steps(4);
			Run("click AndroidController._redUp");
		}
		// Each ending needs its own number of steps before the deciding crash. For the heads to
		// meet, Red turns up after 4 steps.
		Steps(ending == "red hits the wall" ? 41 : ending == "heads meet" ? 18 : 9);
		Assert.Equal(headline, Text("Headline1"));
		Assert.Equal(headline, Text("Headline2"));
		Assert.Equal((redRounds, blueRounds), (PlayerPrefs.GetInt("gameStat_RedRounds"), PlayerPrefs.GetInt("gameStat_BlueRounds")));
		Assert.Equal((redRounds.ToString(), blueRounds.ToString()), (Text("RedUI_RedScore"), Text("BlueUI_BlueScore")));
		Assert.StartsWith("Red's length: ", Text("Subline1"), System.StringComparison.Ordinal);
		Assert.True(game.resetCanvas.gameObject.activeSelf);
	}

	[Fact]
	public void AiTurnsBlueAwayFromTheWall()
	{
		MainGame game = Play("_click_VSAI");
		Assert.Equal(1, PlayerPrefs.GetInt("gameStat_isAI"));
		Steps(38);
		Assert.True(game.player2Data.isAlive);
		Assert.NotEqual("left", game.BlueSnake[0].facingDirection);
		Assert.True(game.BlueSnake[0].tilePosX > -28);
	}

	[Fact]
	public void AnAdIsShownWhenARoundThatIsAMultipleOfSixEnds()
	{
		Run("click MainMenuButtons._click_VSPlayer2", "wait 0.04");
		// With the round set to 6, one more ad line is expected when the round ends after 41
		// steps.
		PlayerPrefs.SetInt("gameStat_Round", 6);
		MainGame game = Play(null);
		int adsBefore = Printed("[ad]");
		Steps(41);
		Assert.Equal(adsBefore + 1, Printed("[ad]"));
	}
}
