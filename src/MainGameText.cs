/*
 * Mirrors score, round and message text onto two parallel sets of UI Text labels, one under object
 * names beginning RedUI and one under BlueUI, so both halves of the screen show the same values.
 * Awake publishes the instance through a static field. Start finds the labels by name and fills
 * them from saved PlayerPrefs stats. The helper methods later rewrite the headline and subline
 * pair. In Solo mode Start blanks the second set's score, round and VS labels, and the headline
 * and subline setters skip the second set.
 */
using UnityEngine;

public class MainGameText : MonoBehaviour
{
	// PUBLIC VARIABLES
	public static MainGameText mgTextInstance;

	/// <summary>
	/// Fields ending in 1 sit on the Red side and those ending in 2 on the Blue side; Start
	/// overwrites these by name lookup, so Inspector values for them are replaced.
	/// </summary>
	public UnityEngine.UI.Text score_Red1;
	public UnityEngine.UI.Text score_Red2;
	public UnityEngine.UI.Text score_Blue1;
	public UnityEngine.UI.Text score_Blue2;
	public UnityEngine.UI.Text score_Round1;
	public UnityEngine.UI.Text score_Round2;
	public UnityEngine.UI.Text score_PWRCount1;
	public UnityEngine.UI.Text score_PWRCount2;

	public UnityEngine.UI.Text textVS_P1;
	public UnityEngine.UI.Text textVS_P2;

	public UnityEngine.UI.Text textRedControls;
	public UnityEngine.UI.Text textBlueControls;

	/// <summary>
	/// Start never looks these four up, so they must be assigned in the Inspector before
	/// _clearUIText or the setters run.
	/// </summary>
	public UnityEngine.UI.Text Headline1;
	public UnityEngine.UI.Text Headline2;
	public UnityEngine.UI.Text Subline1;
	public UnityEngine.UI.Text Subline2;


	public void Awake()
	{
		// Set in Awake so other scripts can reach this instance from their own Start, which Unity
		// runs after the Awake calls of the loaded scene.
		mgTextInstance = this;
	}

	// Use this for initialization
	void Start()
	{
		// GameObject.Find returns null when no active object has the name, so a renamed or
		// inactive label makes GetComponent throw here and ends Start early.
		score_Red1 = GameObject.Find("RedUI_RedScore").GetComponent<UnityEngine.UI.Text>();
		score_Red2 = GameObject.Find("BlueUI_RedScore").GetComponent<UnityEngine.UI.Text>();
		score_Blue1 = GameObject.Find("RedUI_BlueScore").GetComponent<UnityEngine.UI.Text>();
		score_Blue2 = GameObject.Find("BlueUI_BlueScore").GetComponent<UnityEngine.UI.Text>();
		score_Round1 = GameObject.Find("RedUI_RoundNum").GetComponent<UnityEngine.UI.Text>();
		score_Round2 = GameObject.Find("BlueUI_RoundNum").GetComponent<UnityEngine.UI.Text>();
		score_PWRCount1 = GameObject.Find("RedUI_POWCount").GetComponent<UnityEngine.UI.Text>();
		score_PWRCount2 = GameObject.Find("BlueUI_POWCount").GetComponent<UnityEngine.UI.Text>();

		textVS_P1 = GameObject.Find("RedUI_VS").GetComponent<UnityEngine.UI.Text>();
		textVS_P2 = GameObject.Find("BlueUI_VS").GetComponent<UnityEngine.UI.Text>();

		textRedControls = GameObject.Find ("RedUI_ControlLoc").GetComponent<UnityEngine.UI.Text> ();
		textBlueControls = GameObject.Find ("BlueUI_ControlLoc").GetComponent<UnityEngine.UI.Text> ();

		// SET START GAME TEXT
		string statText = " ";
		int statValue = 0;

		// GetInt returns 0 for a key never saved, so a first launch shows 0 for each side and
		// "Round 0".
		statValue = PlayerPrefs.GetInt("gameStat_RedRounds");
		statText = statValue.ToString();
		score_Red1.text = statText;
		score_Red2.text = statText;

		statValue = PlayerPrefs.GetInt("gameStat_BlueRounds");
		statText = statValue.ToString();
		score_Blue1.text = statText;
		score_Blue2.text = statText;

		statValue = PlayerPrefs.GetInt("gameStat_Round");
		statText = "Round " + statValue.ToString();
		score_Round1.text = statText;
		score_Round2.text = statText;

		// Runs after the shared fill and overwrites it: the first round label becomes a "High
		// Score" caption, and the Blue score label shows the saved high score instead of Blue's
		// rounds.
		if (PlayerPrefs.GetString ("GameMode") == "Solo") {
			
			score_Blue2.text = " ";
			score_Red2.text = " ";
			score_Round2.text = " ";

			score_Round1.text = "High Score";
			textVS_P2.text = " ";

			score_Blue1.text = PlayerPrefs.GetInt ("gameStat_HighScore").ToString();
			// The Solo score is the body length, 7 for a fresh snake.
			score_Red1.text = "7";
		}

	}
	
	public void _clearUIText()
	{
		// Blanks with a single space, the same way Start blanks labels.
		Headline1.text = " ";
		Headline2.text = " ";

		Subline1.text = " ";
		Subline2.text = " ";
	}

	public void _setHeadline(string reqHeadline)
	{
		Headline1.text = reqHeadline;
		// In Solo mode only the first headline changes, and the second keeps whatever it showed.
		if(PlayerPrefs.GetString ("GameMode") != "Solo")
			Headline2.text = reqHeadline;
	}

	public void _setSubline(string reqSubline)
	{
		Subline1.text = reqSubline;
		if(PlayerPrefs.GetString ("GameMode") != "Solo")
			Subline2.text = reqSubline;
	}
}
