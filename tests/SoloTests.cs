/*
 * Plays single-player rounds through the shared GameTest helpers. Each test starts the game with
 * Play, drives input with Run commands and advances the game with Steps or Frames. It then checks
 * snake tiles, UI texts, tagged objects, printed sound lines and the saved high score.
 */
using UnityEngine;
using Xunit;

public class SoloTests : GameTest
{
	[Fact]
	public void SoloSnakeIsSteeredEatsAndEndsAtTheWallWithItsHighScore()
	{
		MainGame game = Play("_click_Solo");
		Assert.Equal(("7", "0", "spriteRedSnake"), (Text("RedUI_RedScore"), Text("RedUI_BlueScore"), game.RedSnake[0].sprite.tag));
		// The head starts at tile (-13, -9), and the later position checks are traced from here.
		Assert.Equal((-13, -9), (game.RedSnake[0].tilePosX, game.RedSnake[0].tilePosY));

		Run("click AndroidController._redLeft");
		Steps(1);
		Assert.Equal((-12, -9), (game.RedSnake[0].tilePosX, game.RedSnake[0].tilePosY));
		Run("click AndroidController._redUp");
		Steps(1);
		Assert.Equal((-12, -8), (game.RedSnake[0].tilePosX, game.RedSnake[0].tilePosY));

		// Moving this food to (-12, -7), one tile above the head at (-12, -8), means the next step
		// eats it, raising the score from 7 to 8.
		ObjectClass food = game.Food[0];
		food.tilePosX = -12;
		food.tilePosY = -7;
		Steps(1);
		Assert.Equal((9, "8", 9), (game.RedSnake.Count, Text("RedUI_RedScore"), game.Food.Count));
		Assert.DoesNotContain(food, game.Food);
		Assert.Equal(1, Printed("[sound] SND_EatFood"));

		// With no food left, the 25 steps run the snake into a wall, and score 8 is saved as the
		// new high score.
		NoFood(game);
		Steps(25);
		Assert.Equal(("Game Over", "Congratulations! You got the new high score!"), (Text("Headline1"), Text("Subline1")));
		Assert.Equal(8, PlayerPrefs.GetInt("gameStat_HighScore"));
		Assert.True(game.resetCanvas.gameObject.activeSelf);

		Run("click AndroidController._backToMenu", "wait 0.02");
		Assert.Equal("GameOver", host.sceneName);
		// A new round shows the stored high score in the BlueScore text.
		Play("_click_Solo");
		Assert.Equal("8", Text("RedUI_BlueScore"));
	}

	[Fact]
	public void WallsKillAtTheBorderTileAndNotBefore()
	{
		// A preset high score of 20 beats the score of 7, so the losing subline appears and 20
		// stays stored.
		PlayerPrefs.SetInt("gameStat_HighScore", 20);
		MainGame game = Play("_click_Solo");
		// Without input the head moves one tile a step: -13 + 40 = 27 is the last live tile, and
		// the 41st step kills the snake.
		Steps(40);
		Assert.Equal((27, true), (game.RedSnake[0].tilePosX, game.player1Data.isAlive));
		Steps(1);
		Assert.False(game.player1Data.isAlive);
		Assert.Equal(("Better luck next time...", 20), (Text("Subline1"), PlayerPrefs.GetInt("gameStat_HighScore")));
	}

	[Fact]
	public void AHeadOnItsOwnBodyEndsTheGame()
	{
		MainGame game = Play("_click_Solo");
		// Up, then left, then down turns the head back onto its own body.
		Run("click AndroidController._redUp");
		Steps(1);
		Run("click AndroidController._redLeft");
		Steps(1);
		Run("click AndroidController._redDown");
		Steps(1);
		Assert.Equal("Game Over", Text("Headline1"));
	}

	[Fact]
	public void SnakeCutDownToItsHeadIsStillSteered()
	{
		MainGame game = Play("_click_Solo");
		game._cutPlayerSnake(1, 1);
		Run("click AndroidController._redUp");
		Steps(1);
		Assert.Equal((1, -13, -8), (game.RedSnake.Count, game.RedSnake[0].tilePosX, game.RedSnake[0].tilePosY));
		Run("click AndroidController._redDown");
		Steps(1);
		Assert.Equal(-7, game.RedSnake[0].tilePosY);
	}

	[Fact]
	public void EscapePausesAndResumeGoesOn()
	{
		MainGame game = Play("_click_Solo");
		// While paused, three steps leave the head at x = -13; after resuming, one step moves it
		// to -12.
		Run("key Escape", "wait 0.02");
		Steps(3);
		Assert.Equal((true, -13), (game.pauseCanvas.gameObject.activeSelf, game.RedSnake[0].tilePosX));
		Run("click AndroidController._resume");
		Steps(1);
		Assert.Equal((false, false, -12), (game.isGamePaused, game.pauseCanvas.gameObject.activeSelf, game.RedSnake[0].tilePosX));
		Run("key Escape", "wait 0.02", "click AndroidController._backToMenu", "wait 0.02");
		Assert.Equal("GameOver", host.sceneName);
	}

	[Fact]
	public void AsteroidMinesThemePicksItsSpritesAndBackground()
	{
		MainGame game = Play("_click_Solo", "_setTheme");
		Assert.Equal(("spriteRedUFO", "spriteRedAsteroid", "spriteFoodAsteroid"),
			(game.RedSnake[0].sprite.tag, game.RedSnake[1].sprite.tag, game.Food[0].sprite.tag));
		Assert.Single(Tagged("bg_AstMines"));
		// The placed mine must take the theme's own sprite tag.
		game._setPowerup(1, "Land Mine");
		Run("click AndroidController._redPOW", "wait 0.02");
		Assert.Equal("objSprite_LandMine_AstMines", game.Objects[1].sprite.tag);
	}

	[Fact]
	public void EffectsAreRemovedAfterTheirTimeAndTextsDrift()
	{
		MainGame game = Play("_click_Solo");
		PlacePowerup(game, "Double Food", -12, -9);
		game.Food[0].tilePosX = -11;
		game.Food[0].tilePosY = -9;
		// Two steps collect the powerup and then the food, giving length 10, score 9 and 7 + 2
		// grow effects.
		Steps(2);
		NoFood(game);
		Assert.Equal((10, "9"), (game.RedSnake.Count, Text("RedUI_RedScore")));
		Assert.Equal(7 + 2, Tagged("sfx_Grow").Count);
		GameObject text = Tagged("sfx_TXT_DoubleFood")[0];
		float startY = text.transform.position.y;
		// After 22 frames the grow effects are gone, and the text has risen more than one unit.
		Frames(22);
		Assert.Empty(Tagged("sfx_Grow"));
		Assert.True(text.transform.position.y > startY + 1);
		Frames(40);
		Assert.Empty(Tagged("sfx_TXT_DoubleFood"));
		Assert.Equal((1, 1), (Printed("[sound] SND_GetPowerup"), Printed("[sound] SND_EatFood")));
	}

	[Fact]
	public void ResetSceneLoadsTheGameAgain()
	{
		host.Load("Reset");
		Frames(1);
		Assert.Equal("MainGame", host.sceneName);
	}
}
