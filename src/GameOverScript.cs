/*
 * Shows the stored score message and resets the match stats in PlayerPrefs when the scene starts.
 * A static instance lets other scripts call ShowAd.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/*
 * The is what happens after the game is over
 */ 

public class GameOverScript : MonoBehaviour {

    public GUIText score;
    public string scoreMSG = " ";
    public string headlineMSG;
    public static GameOverScript Instance_GOS;


    private bool isAndroid = true;

    public void Awake()
    {
        Instance_GOS = this;
    }

    void Start ()
    {
        score.text = scoreMSG;

        // The next match starts from round 1, with both round counts at 0 and the AI flag cleared.
        PlayerPrefs.SetInt("gameStat_Round", 1);
        PlayerPrefs.SetInt("gameStat_RedRounds", 0);
        PlayerPrefs.SetInt("gameStat_BlueRounds", 0);
        PlayerPrefs.SetInt("gameStat_isAI", 0);

    }

    void OnGUI()
    {
        float width = Screen.width;
        float height = Screen.height;
    }

    public void ShowAd()
    {

        // Show is called only when an ad is ready; otherwise nothing happens.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

}
