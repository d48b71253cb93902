/*
 * Runs a three-missile event: targets are rolled and marked with sprites, a position can be tested
 * against a blast area around each target, and the strike plays explosions and removes the
 * markers. The target positions and marker objects are fields shared by all three methods, so
 * _prepareEvent_Missile must run before the other two.
 */
using UnityEngine;

/*
 *      Events that can occur in the game
 *  Currently:
 *       1. - Missile
 */ 


public class Events : MonoBehaviour
{

    public static Events Instance_events;                                    // Making this an Instance
    public string eventType;

    public int miss_posX_1;
    public int miss_posX_2;
    public int miss_posX_3;
    public int miss_posY_1;
    public int miss_posY_2;
    public int miss_posY_3;

    public GameObject missileTargeterSprite_1;
    public GameObject missileTargeterSprite_2;
    public GameObject missileTargeterSprite_3;

    public void Awake()
    {
        Instance_events = this;
    }


    public int miss_Loop_X;
    public int miss_Loop_Y;

    /// <summary>
    /// Returns true if the position lies within 2 tiles on both axes of any of the three targets, a
    /// 5x5 square around each. For a target at (10,5), the position (12,3) is hit and (13,5) is
    /// not.
    /// </summary>
    public bool _isMissileHit(int misHit_posX, int misHit_posY)
    {
        bool isHit = false;

        for (miss_Loop_X = -2; miss_Loop_X < 3; miss_Loop_X++)
        {
            for (miss_Loop_Y = -2; miss_Loop_Y < 3; miss_Loop_Y++)
            {
                if ((misHit_posX == miss_posX_1 + miss_Loop_X && misHit_posY == miss_posY_1 + miss_Loop_Y) ||
                    (misHit_posX == miss_posX_2 + miss_Loop_X && misHit_posY == miss_posY_2 + miss_Loop_Y) ||
                    (misHit_posX == miss_posX_3 + miss_Loop_X && misHit_posY == miss_posY_3 + miss_Loop_Y))
                {
                    isHit = true;
                }
            }
        }
        return isHit;
    }

    /// <summary>
    /// Uses the positions and markers stored by _prepareEvent_Missile, placing one explosion at the
    /// centre of each target.
    /// </summary>
    public void _event_missileHit()
    {
        sfxHandler.Instance_sfxHndlr._sfxCreate("Explosion1", new Vector2(miss_posX_1, miss_posY_1), 1.5f);
        sfxHandler.Instance_sfxHndlr._sfxCreate("Explosion1", new Vector2(miss_posX_2, miss_posY_2), 1.5f);
        sfxHandler.Instance_sfxHndlr._sfxCreate("Explosion1", new Vector2(miss_posX_3, miss_posY_3), 1.5f);

        Destroy(missileTargeterSprite_1);
        Destroy(missileTargeterSprite_2);
        Destroy(missileTargeterSprite_3);

        Sounds.Instance_SND._playSound(11);
    }

    public void _prepareEvent_Missile(GameObject targeterSprite)
    {
        // Random.Range with int arguments excludes the upper bound, so X falls in -28..27 and Y in
        // -18..17. Two targets can land on the same tile.
        miss_posX_1 = Random.Range(-28, 28);
        miss_posX_2 = Random.Range(-28, 28);
        miss_posX_3 = Random.Range(-28, 28);
        miss_posY_1 = Random.Range(-18, 18);
        miss_posY_2 = Random.Range(-18, 18);
        miss_posY_3 = Random.Range(-18, 18);

        // The markers are kept in fields so that _event_missileHit can destroy them later.
        missileTargeterSprite_1 = Instantiate(targeterSprite, new Vector2(miss_posX_1, miss_posY_1), Quaternion.identity) as GameObject;
        missileTargeterSprite_2 = Instantiate(targeterSprite, new Vector2(miss_posX_2, miss_posY_2), Quaternion.identity) as GameObject;
        missileTargeterSprite_3 = Instantiate(targeterSprite, new Vector2(miss_posX_3, miss_posY_3), Quaternion.identity) as GameObject;
    }


}
