/*
 * Keeps short-lived visual effects alive for a set time and then destroys them. _sfxCreate
 * instantiates the effect prefab through the sfxList instance, so that component's Awake must have
 * run first. It appends the object, its remaining seconds and an ID string to three parallel lists
 * that stay index-aligned. _sfxDuration takes a time step from its caller, drifts the floating
 * text effects up or down, and counts each timer down. It passes expired IDs to _removeSFX, which
 * destroys the object and removes the same index from all three lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class sfxHandler : MonoBehaviour
{
	// PUBLIC VARIABLES
	public List<GameObject> sfxSpriteList;
	/// <summary>
	/// Seconds left for each effect, at the same index as its object in sfxSpriteList and its ID in
	/// sfxID.
	/// </summary>
	public List<float> sfxDurationList;
	public List<string> sfxID;
	/// <summary>
	/// Only increases, so each ID "sfx" plus the counter is unique within this instance; the same
	/// number also suffixes the object's name.
	/// </summary>
	public int sfxCounter;

	public static sfxHandler Instance_sfxHndlr;

	/// <summary>
	/// Loop indices kept as fields; nothing outside the loops reads them.
	/// </summary>
	private int sfxDur_Loop;
	private int sfxRmv_Loop;

	public void Awake()
	{
		Instance_sfxHndlr = this;
		sfxSpriteList = new List<GameObject>();
		sfxDurationList = new List<float>();
		sfxID = new List<string>();
	}

	public void _sfxCreate(string sfxcr8_type, Vector2 sfxcr8_position, float sfxcr8_duration)
	{
		// The sfx_None placeholder stays for an unknown type string; each known type destroys it
		// and instantiates its own prefab in its place.
		GameObject sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_None, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
		switch (sfxcr8_type) 
		{
			case "Explosion1":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_Explosion01, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "Grow":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_Grow, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "Get Powerup":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_GetPowerup, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "TXTEffect Double Food":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_DoubleFood, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "TXTRev Double Food":
				Destroy (sfxcr8_prop);
				// Rev variants spawn 3 units below the given point with no rotation and later
				// drift down; their Effect twins spawn at the point with a 180 degree Y turn and
				// drift up.
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_DoubleFood, sfxcr8_position + new Vector2(0,-3), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "TXTEffect Ghost":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_Ghost, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "TXTRev Ghost":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_Ghost, sfxcr8_position + new Vector2(0,-3), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "TXTEffect Land Mine":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_LandMine, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "TXTRev Land Mine":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_LandMine, sfxcr8_position + new Vector2(0,-3), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "TXTEffect Rocket":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_Rocket, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "TXTRev Rocket":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_Rocket, sfxcr8_position + new Vector2(0,-3), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "TXTEffect Snake Eyes":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_SnakeEyes, sfxcr8_position, Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "TXTRev Snake Eyes":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_TXT_SnakeEyes, sfxcr8_position + new Vector2(0,-3), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;

			case "Ghost":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_Ghost, sfxcr8_position + new Vector2(0,0), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				break;

			case "GhostRev":
				Destroy (sfxcr8_prop);
				sfxcr8_prop = Instantiate (sfxList.Instance_sfxList.sfx_Ghost, sfxcr8_position + new Vector2(0,0), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
				break;
		}

		// INSERT IN LIST
		sfxSpriteList.Add(sfxcr8_prop);
		sfxDurationList.Add(sfxcr8_duration);
		sfxID.Add ("sfx" + sfxCounter);
		// The name starts equal to the ID, and the switch below renames text effects to
		// "TXTEffect" or "TXTRev" plus the counter. _sfxDuration reads that prefix to choose a
		// drift direction, and removal matches on sfxID, so the rename does not affect lookup.
		sfxcr8_prop.name = "sfx" + sfxCounter;

		switch (sfxcr8_type) 
		{
			case "TXTEffect Double Food":
			case "TXTEffect Ghost":
			case "TXTEffect Land Mine":
			case "TXTEffect Rocket":
			case "TXTEffect Snake Eyes":
				sfxcr8_prop.name = "TXTEffect" + sfxCounter;
				break;

			case "TXTRev Double Food":
			case "TXTRev Ghost":
			case "TXTRev Land Mine":
			case "TXTRev Rocket":
			case "TXTRev Snake Eyes":
				sfxcr8_prop.name = "TXTRev" + sfxCounter;
				break;
		}



		// Incremented last so the list entry, ID and name from one call share one number.
		sfxCounter++;
	}

	public void _sfxDuration(float sfxDur_deltaTime)
	{
		if (sfxDurationList.Count >= 1) {
			// Walks from the last index down because _removeSFX may delete the current entry;
			// removal then shifts only indices already visited.
			for (sfxDur_Loop = sfxDurationList.Count - 1; sfxDur_Loop >= 0; sfxDur_Loop--) {
				// Animate Text So Text Doesn't Chip
					if(sfxSpriteList[sfxDur_Loop].name.Length >= 9)
					{
						// The length checks keep Substring from throwing on short names such as
						// "sfx5"; a name like "TXTEffect12" passes and rises 0.05 units per call.
						if(sfxSpriteList[sfxDur_Loop].name.Substring(0, 9) == "TXTEffect")
						{
							sfxSpriteList[sfxDur_Loop].transform.position = (Vector2)sfxSpriteList[sfxDur_Loop].transform.position + new Vector2(0, 0.05f);
						}
					}
					if(sfxSpriteList[sfxDur_Loop].name.Length >= 6 && sfxSpriteList[sfxDur_Loop].name.Substring(0, 6) == "TXTRev")
					{
						// Drift is per call, not per second, so its speed depends on how often
						// _sfxDuration runs, while the timer below uses the passed time step.
						sfxSpriteList[sfxDur_Loop].transform.position = (Vector2)sfxSpriteList[sfxDur_Loop].transform.position + new Vector2(0, -0.05f);
					}



				// NOW REMOVE FROM LIST
					sfxDurationList[sfxDur_Loop] -= sfxDur_deltaTime;
					// With a duration of 1.5 and a step of 0.5, the timer reaches 0 on the third
					// call and the effect is removed then; a zero or negative duration goes on the
					// first call.
					if(sfxDurationList[sfxDur_Loop] <= 0f)
					{
						_removeSFX(sfxID[sfxDur_Loop]);
					}

			}
		}
	}

	public void _removeSFX(string targetID)
	{
		int sfx_rmvIndex = -1;

		// Scans every entry even after a match, and since IDs are unique at most one index
		// matches; an ID not present leaves -1 and nothing is removed.
		for (sfxRmv_Loop = sfxID.Count - 1; sfxRmv_Loop >= 0 ; sfxRmv_Loop--) 
		{
			if(sfxID[sfxRmv_Loop] == targetID)
			{
				sfx_rmvIndex = sfxRmv_Loop;
			}
		}

		if (sfx_rmvIndex >= 0) 
		{
			// REMOVE FROM SCENE
			Destroy (sfxSpriteList [sfx_rmvIndex]);

			// REMOVE FROM LIST
			sfxSpriteList.RemoveAt (sfx_rmvIndex);
			// All three RemoveAt calls use one index so the lists stay aligned; otherwise later
			// objects would pair with the wrong timers and IDs.
			sfxDurationList.RemoveAt (sfx_rmvIndex);
			sfxID.RemoveAt (sfx_rmvIndex);
		}
	}
}
