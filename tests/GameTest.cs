// Test helper: the example host started at the main menu, with what the game printed kept.
// The host, the scenes and PlayerPrefs are shared statics, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly StringWriter printed = new StringWriter();
	protected readonly Host host;
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(printed);
		host = new Host();
	}

	/// <summary>A test fails when a script threw.</summary>
	public void Dispose()
	{
		Console.SetOut(console);
		Assert.Empty(host.errors);
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			host.Command(command);
	}

	protected void Frames(int count)
	{
		for (; count > 0; count--)
			host.Frame();
	}

	/// <summary>At NORMAL speed the snakes step every fourth frame.</summary>
	protected void Steps(int count)
	{
		Frames(4 * count);
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected int Printed(string line)
	{
		return printed.ToString().Split(new[] { line }, StringSplitOptions.None).Length - 1;
	}

	/// <summary>From the menu through the rules into MainGame, up to the frame of "GO!" and the first step.</summary>
	/// <summary>A null menu button starts from the rules scene already loaded.</summary>
	protected MainGame Play(string menuButton, params string[] ruleButtons)
	{
		if (menuButton != null)
		{
			Run("click MainMenuButtons." + menuButton);
			Frames(2);
		}
		foreach (string button in ruleButtons)
			Run("click SetPowerup." + button);
		Run("click SetPowerup._toGame");
		Frames(1);
		return CountDown();
	}

	/// <summary>Runs the loaded MainGame's countdown up to the frame of "GO!", with no food on the board.</summary>
	protected MainGame CountDown()
	{
		Frames(1);
		MainGame game = host.Get<MainGame>();
		NoFood(game);
		for (int frame = 0; frame < 900 && Text("Subline1") != "GO!"; frame++)
			host.Frame();
		return game;
	}

	/// <summary>Takes the random food off the board, so that no snake eats by chance.</summary>
	protected static void NoFood(MainGame game)
	{
		foreach (ObjectClass food in game.Food)
			food.tilePosX = 40;
	}

	/// <summary>Keeps the snakes where they are while the timers run.</summary>
	protected static void Hold(MainGame game)
	{
		game.timePerFrame_DEF = int.MaxValue;
		game.timePerFrame = int.MaxValue;
	}

	/// <summary>A power-up made by the game's own spawn, then given this type and tile.</summary>
	protected static ObjectClass PlacePowerup(MainGame game, string type, int x, int y)
	{
		game._createPowerup();
		ObjectClass powerup = game.Powerup[game.Powerup.Count - 1];
		powerup.objectType = type;
		powerup.tilePosX = x;
		powerup.tilePosY = y;
		return powerup;
	}

	protected static List<GameObject> Tagged(string tag)
	{
		return GameObject.scene.FindAll(o => o.tag == tag);
	}
}
