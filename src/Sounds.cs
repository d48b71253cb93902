/*
 * Plays game sound effects by number through a static instance. Each sound is a one-shot clip
 * played at this object's position. Some numbers pick at random among two or three variant clips,
 * so repeated events sound different.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
	// PUBLIC VARIABLES

	public AudioClip SND_EatFood;
	public AudioClip SND_Explosion00;
	public AudioClip SND_Explosion02;
	public AudioClip SND_Explosion03;
	public AudioClip SND_Ghost;
	public AudioClip SND_HighScoreGet;
	public AudioClip SND_HighScoreGet2;
	public AudioClip SND_LandMinePlant;
	public AudioClip SND_MultiplayerVictory1;
	public AudioClip SND_MultiplayerVictory2;
	public AudioClip SND_RocketFire;
	public AudioClip SND_SnakeDeath;
	public AudioClip SND_SnakeEyes;
	public AudioClip SND_SinglePlayerFail1;
	public AudioClip SND_SinglePlayerFail2;
	public AudioClip SND_LongExplosion00;
	public AudioClip SND_GetPowerup;

	public static Sounds Instance_SND;



	public void Awake()
	{
		Instance_SND = this;
	}



	/// <summary>
	/// Numbers 1 to 12 each map to one event, and any other value plays nothing.
	/// </summary>
	public void _playSound(int soundNumber)
	{
		int randSelect;

		switch (soundNumber) {
		case 1:
			// PlayClipAtPoint spawns a temporary AudioSource that removes itself when the clip
			// ends, so overlapping calls each play in full.
			AudioSource.PlayClipAtPoint (SND_EatFood, transform.position);
			break;

		case 2:
			// Random.Range with int arguments excludes the upper bound, so Range(0, 3) yields 0, 1
			// or 2, each variant with equal chance.
			randSelect = Random.Range (0, 3);
			switch (randSelect) {
			case 0:
				AudioSource.PlayClipAtPoint (SND_Explosion00, transform.position);
				break;
			case 1:
				AudioSource.PlayClipAtPoint (SND_Explosion02, transform.position);
				break;
			case 2:
				AudioSource.PlayClipAtPoint (SND_Explosion03, transform.position);
				break;
			}
			break;

		case 3:
			AudioSource.PlayClipAtPoint (SND_Ghost, transform.position);
			break;

		case 4:
			// Range(0, 2) yields 0 or 1, a coin flip between the two clips; cases 6 and 10 pick
			// the same way.
			randSelect = Random.Range (0, 2);
			switch (randSelect) {
			case 0:
				AudioSource.PlayClipAtPoint (SND_HighScoreGet, transform.position);
				break;
			case 1:
				AudioSource.PlayClipAtPoint (SND_HighScoreGet2, transform.position);
				break;
			}
			break;

		case 5:
			AudioSource.PlayClipAtPoint (SND_LandMinePlant, transform.position);
			break;

		case 6:
			randSelect = Random.Range (0, 2);
			switch (randSelect) {
			case 0:
				AudioSource.PlayClipAtPoint (SND_MultiplayerVictory1, transform.position);
				break;
			case 1:
				AudioSource.PlayClipAtPoint (SND_MultiplayerVictory2, transform.position);
				break;
			}
			break;

		case 7:
			AudioSource.PlayClipAtPoint (SND_RocketFire, transform.position);
			break;

		case 8:
			AudioSource.PlayClipAtPoint (SND_SnakeDeath, transform.position);
			break;

		case 9:
			AudioSource.PlayClipAtPoint (SND_SnakeEyes, transform.position);
			break;

		case 10:
			randSelect = Random.Range (0, 2);
			switch (randSelect) {
			case 0:
				AudioSource.PlayClipAtPoint (SND_SinglePlayerFail1, transform.position);
				break;
			case 1:
				AudioSource.PlayClipAtPoint (SND_SinglePlayerFail2, transform.position);
				break;
			}
			break;

		case 11:
			AudioSource.PlayClipAtPoint (SND_LongExplosion00, transform.position);
			break;

		case 12:
			AudioSource.PlayClipAtPoint (SND_GetPowerup, transform.position);
			break;

		}


	}
}
