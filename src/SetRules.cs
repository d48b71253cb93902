using UnityEngine;

public class SetRules : MonoBehaviour
{
	public static SetRules rulesInstance;

	public void Awake()
	{
		rulesInstance = this;
	}

	void Start ()
	{
		// Start overwrites these preferences every time, so any earlier choices are replaced by
		// the defaults.
		PlayerPrefs.SetInt ("set_Powerups", 1);		// [0 / 1] -- OFF / ON
		PlayerPrefs.SetInt ("set_Events", 1);		// [0 / 1] [2]-- OFF / Team / Sudden Death
		PlayerPrefs.SetString ("set_Difficulty", "NORMAL");  // EASY <> NORMAL <> HARD

		PlayerPrefs.SetInt ("set_GameSpeed", 3);	// [1 / 2 / 3 / 4 / 5]
		PlayerPrefs.SetInt ("set_Rounds", 10);  // [10 / 15 / 20]

		// The theme names must match those checked in ObjectSprites exactly.
		PlayerPrefs.SetString ("set_Theme", "Retro");  // [ Retro / Asteroid Mines ]

	}
}
