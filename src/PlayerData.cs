/*
 * Holds one player's state; a new player starts with powerup "NONE", a count of 0, and the isAlive
 * value passed in.
 */
using UnityEngine;

public class PlayerData
{
	public string playerColor;
	public bool isAlive = true;
	public int playerHeads = 1;
	public int playerMS = 1;

	public string powerup;
	public int powerupCount;



	public PlayerData(string newPlayerColor, bool newIsAlive)
	{
		playerColor = newPlayerColor;
		isAlive = newIsAlive;

		powerup = "NONE";
		powerupCount = 0;
    }

}
