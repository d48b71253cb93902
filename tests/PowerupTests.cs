/*
 * Checks how power-ups spawn and what each type does when taken and used in solo and two-player
 * games: Rocket, Land Mine, Ghost, Snake Eyes and the random type roll.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerupTests : GameTest
{
	/// <summary>
	/// These five names are every type a spawn may roll.
	/// </summary>
	static readonly string[] types = { "Double Food", "Land Mine", "Rocket", "Ghost", "Snake Eyes" };

	[Fact]
	public void APowerupAppearsEveryTenSecondsOnAFreeTile()
	{
		MainGame game = Play("_click_Solo");
		Hold(game);
		// The board starts with one power-up, and each full 10 s of held play adds one more.
		host.Wait(9.9f);
		Assert.Single(game.Powerup);
		host.Wait(0.1f);
		Assert.Equal(2, game.Powerup.Count);
		ObjectClass powerup = game.Powerup[1];
		Assert.Contains(powerup.objectType, types);
		// A spawn never lands on a tile of Red's body.
		Assert.DoesNotContain(game.RedSnake, segment => segment.tilePosX == powerup.tilePosX && segment.tilePosY == powerup.tilePosY);
		host.Wait(10);
		Assert.Equal(3, game.Powerup.Count);
	}

	[Fact]
	public void RocketIsTakenShownFiredAndExplodesAtTheWall()
	{
		MainGame game = Play("_click_Solo");
		// Red's head reaches (-12, -9) on its first step, so the power-up is taken there.
		PlacePowerup(game, "Rocket", -12, -9);
		Steps(1);
		Assert.Equal(("Rocket", "1", "uiMAT_Rocket", 1), (game.player1Data.powerup, Text("RedUI_POWCount"), game.ui_PWRIcon_Red.material.name, game.Powerup.Count));
		Assert.Equal(1, Printed("[sound] SND_GetPowerup"));

		Run("click AndroidController._redPOW", "wait 0.02");
		ObjectClass rocket = game.Objects[1];
		// The fired rocket starts at x -11, one tile ahead of the head. It then moves 2 tiles each
		// step, which puts it at -9 after one step.
		Assert.Equal(("Live Rocket", -11, "0", "uiMAT_None"), (rocket.objectType, rocket.tilePosX, Text("RedUI_POWCount"), game.ui_PWRIcon_Red.material.name));
		Assert.Equal(1, Printed("[sound] SND_RocketFire"));
		Steps(1);
		Assert.Equal(-9, rocket.tilePosX);
		Steps(19);
		// After 20 more steps the rocket has hit the wall, and only the first object is left.
		Assert.Single(game.Objects);
		Assert.NotEmpty(Tagged("sfx_Explosion01"));
		Assert.True(game.player1Data.isAlive);
	}

	[Fact]
	public void RocketCutsABodyAndKillsAtTheHead()
	{
		MainGame game = Play("_click_Solo");
		game._setPowerup(1, "Rocket");
		Run("click AndroidController._redPOW", "wait 0.02");
		ObjectClass rocket = game.Objects[1];
		// The rocket is placed below Red's body and turned upward. Within 3 frames it has cut Red
		// down to 5 segments and exploded.
		rocket.sprite.transform.position = new Vector3(-17, -11);
		rocket.facingDirection = "up";
		Frames(3);
		Assert.Equal((5, 1), (game.RedSnake.Count, game.Objects.Count));
		Assert.Single(Tagged("sfx_Explosion01"));

		game._setPowerup(1, "Rocket");
		Run("click AndroidController._redPOW", "wait 0.02");
		// The second rocket is placed three tiles ahead of the head and faces back at it, so the
		// head is hit within one step.
		game.Objects[1].sprite.transform.position = new Vector3(game.RedSnake[0].tilePosX + 3, -9);
		game.Objects[1].facingDirection = "left";
		Steps(1);
		Assert.Equal(("Game Over", 1), (Text("Headline1"), game.Objects.Count));
	}

	[Fact]
	public void LandMineHasTwoUsesDroppedAtTheTailAndKillsAHeadOnIt()
	{
		MainGame game = Play("_click_Solo");
		PlacePowerup(game, "Land Mine", -12, -9);
		Steps(1);
		Assert.Equal("2", Text("RedUI_POWCount"));
		Run("click AndroidController._redPOW", "wait 0.02", "click AndroidController._redPOW", "wait 0.02");
		Assert.Equal(("NONE", "0", 3), (game.player1Data.powerup, Text("RedUI_POWCount"), game.Objects.Count));
		// Both mines are dropped on the tail tile (-19, -9). Each mine's sprite is tagged from the
		// Retro theme.
		Assert.All(game.Objects.Skip(1), mine => Assert.Equal(("Live Land Mine", -19, -9, "objSprite_LandMine_Retro"),
			(mine.objectType, mine.tilePosX, mine.tilePosY, mine.sprite.tag)));
		Assert.Equal(2, Printed("[sound] SND_LandMinePlant"));

		// Red goes up, left and then down again onto the mine tile. It stays alive until its head
		// enters that tile.
		Run("click AndroidController._redUp", "wait 0.04", "click AndroidController._redLeft");
		Steps(7);
		Assert.True(game.player1Data.isAlive);
		Run("click AndroidController._redDown");
		Steps(1);
		Assert.Equal(("Game Over", -19, -9), (Text("Headline1"), game.RedSnake[0].tilePosX, game.RedSnake[0].tilePosY));
	}

	[Fact]
	public void GhostStealsTheOtherSnakesPowerup()
	{
		MainGame game = Play("_click_VSPlayer2");
		PlacePowerup(game, "Ghost", -12, -9);
		PlacePowerup(game, "Rocket", 12, 9);
		Steps(1);
		Assert.Equal(("Ghost", "Rocket", "uiMAT_Rocket"), (game.player1Data.powerup, game.player2Data.powerup, game.ui_PWRIcon_Blue.material.name));
		Run("click AndroidController._redPOW", "wait 0.02");
		Assert.Equal(("Rocket", "1", "NONE", "0"), (game.player1Data.powerup, Text("RedUI_POWCount"), game.player2Data.powerup, Text("BlueUI_POWCount")));
		Assert.Equal(("uiMAT_Rocket", "uiMAT_None"), (game.ui_PWRIcon_Red.material.name, game.ui_PWRIcon_Blue.material.name));
		Assert.Equal((1, 2), (Printed("[sound] SND_Ghost"), Tagged("sfx_Ghost").Count));
	}

	[Fact]
	public void SnakeEyesGrowsTheSnakeByOneToSix()
	{
		HashSet<int> growths = new HashSet<int>();
		MainGame game = Play("_click_Solo");
		for (int pick = 0; pick < 100; pick++)
		{
			if (pick > 0)
			{
				// Reloading MainGame gives a fresh 8-segment snake for each of the 100 picks. The
				// PlayerPrefs game settings carry over.
				host.Load("MainGame");
				game = CountDown();
			}
			PlacePowerup(game, "Snake Eyes", -12, -9);
			Steps(1);
			growths.Add(game.RedSnake.Count - 8);
			// Red's score is always its length minus one.
			Assert.Equal((game.RedSnake.Count - 1).ToString(), Text("RedUI_RedScore"));
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, growths.OrderBy(growth => growth));
	}

	[Fact]
	public void EachPowerupTypeOwnsAFifthOfTheRoll()
	{
		MainGame game = Play("_click_Solo");
		// 20000 rolls are made. Each type must fall between 18.5% and 21.5%, around the even share
		// of 20%.
		for (int roll = 0; roll < 20000; roll++)
			game._createPowerup();
		foreach (string type in types)
			Assert.InRange(game.Powerup.Count(powerup => powerup.objectType == type) / 20000.0, 0.185, 0.215);
	}
}
