/*
 * Checks the missile event on held snakes: when its targets appear, how its countdown runs and
 * pauses, and how the blast cuts or kills a snake.
 */
using UnityEngine;
using Xunit;

public class MissileTests : GameTest
{
	[Fact]
	public void MissileTargetsAppearCountDownAndTheBlastCutsTheSnake()
	{
		MainGame game = Play("_click_Solo");
		Hold(game);
		// Hold keeps the snakes still. The targets are still absent at 24.9 s (1494 frames) and
		// appear at 25 s.
		host.Wait(24.9f);
		Assert.Empty(Tagged("spriteMissileHUD"));
		host.Wait(0.1f);
		Assert.Equal(("Missile in 5...", 3), (Text("Subline1"), Tagged("spriteMissileHUD").Count));

		Events events = host.Get<Events>();
		// The first target is moved onto Red's body and the other two far off the board. A blast
		// centred at (-18, -9) covers x -20 to -16, which leaves Red 3 of its 8 segments.
		events.miss_posX_1 = -18;
		events.miss_posY_1 = -9;
		events.miss_posX_2 = events.miss_posX_3 = 20;
		events.miss_posY_2 = events.miss_posY_3 = 15;
		host.Wait(1);
		Assert.Equal("4...", Text("Subline1"));
		// While the game is paused by Escape, 6 seconds pass without the countdown moving from 4.
		Run("key Escape", "wait 6");
		Assert.Equal((true, 4, "4..."), (game.isGamePaused, game.eventSecondsLeft, Text("Subline1")));
		Run("click AndroidController._resume");
		while (game.eventSecondsLeft > 0)
			host.Frame();
		Assert.Equal((3, true), (game.RedSnake.Count, game.player1Data.isAlive));
		Assert.Empty(Tagged("spriteMissileHUD"));
		Assert.Equal((3, 1), (Tagged("sfx_Explosion01").Count, Printed("[sound] SND_LongExplosion00")));
	}

	[Fact]
	public void BlastCoversAFiveByFiveSquareAndKillsAtTheHead()
	{
		MainGame game = Play("_click_Solo");
		Hold(game);
		game._causeEvent();
		Events events = host.Get<Events>();
		events.miss_posX_1 = 10;
		events.miss_posY_1 = 4;
		events.miss_posX_2 = events.miss_posX_3 = events.miss_posY_2 = events.miss_posY_3 = -100;
		// A blast covers two tiles on each side of its centre. So (8, 2) and (12, 6) are hit,
		// while (13, 4), (10, 7) and (7, 1) are not.
		Assert.Equal(new[] { true, true, true, false, false, false },
			new[] { events._isMissileHit(8, 2), events._isMissileHit(12, 6), events._isMissileHit(10, 4),
				events._isMissileHit(13, 4), events._isMissileHit(10, 7), events._isMissileHit(7, 1) });

		// A blast two tiles off the head on both axes still covers the head, so it is a Game Over
		// with no segments cut.
		events.miss_posX_1 = game.RedSnake[0].tilePosX + 2;
		events.miss_posY_1 = game.RedSnake[0].tilePosY - 2;
		host.Wait(5.1f);
		Assert.Equal(("Game Over", 8), (Text("Headline1"), game.RedSnake.Count));
	}
}
