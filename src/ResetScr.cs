/*
 * On start, at once reloads the "MainGame" scene.
 */
using UnityEngine;

public class ResetScr : MonoBehaviour
{
	void Start()
	{
		Application.LoadLevel ("MainGame");
	}
}
