//===============================================================
//	This is a separate class for the controlled GameObject
//		objects
//	For asteroids; etc
//================================================================	
using UnityEngine;

/// <summary>
/// Plain C# object pairing a GameObject with tile coordinates. It is not a MonoBehaviour, so it
/// gets no Unity callbacks.
/// </summary>
public class ObjectClass
{

    // Attributes
    public GameObject sprite;					// 'Sprite' for the object                  must have GameObject
    public string facingDirection;				// Facing direction the object
    public string objectID;						// object ID the object  
    public string objectType;
    public bool isAlive;
    public bool canMove;
    public int tilePosX;						// Position of the object on the X coordinates
    public int tilePosY;						// Position of the object on the Y coordinates

    // Constructor
    //	V R I A B L E S		 to be able to make an object such as this
    //		  obj = new ObjectClass(object, id, facingDirection, tileX, tileY);
    public ObjectClass(GameObject newSprite, string newUnitID, string newFacingDirection, int newTilePosX, int newTilePosY)
    {
        sprite = newSprite;
        objectID = newUnitID;
        // newSprite must not be null, or this throws. The scene object is renamed to the ID.
        sprite.name = objectID;
        facingDirection = newFacingDirection;
        tilePosX = newTilePosX;
        tilePosY = newTilePosY;
        // Every object starts as "Food" and alive. canMove is left false, so _moveThisUnit does
        // nothing until it is set to true.
        objectType = "Food";
        isAlive = true;
    }

    // Public methods
    //  Moves the object when it is alive and allowed to move
    //          - SAME AS SNAKE -
    public void _moveThisUnit(float speed)
    {
        // Any facingDirection other than the four lowercase strings matches no case, so the object
        // stays in place.
        if (isAlive && canMove == true)
        {
            // The facingDirection of the object will be translated till moved to the right position
            // We do this by using the switch case and the movements is done by the position of the sprite

            switch (facingDirection)
            {
                case "up":
                    sprite.transform.position = (Vector2)sprite.transform.position + new Vector2(0, speed);
                    // (int)speed truncates, so a speed of 0.5 adds 0 here. The rounding below
                    // replaces this value anyway.
                    tilePosY = tilePosY + (int)speed;
                    break;
                case "down":
                    sprite.transform.position = (Vector2)sprite.transform.position + new Vector2(0, -speed);
                    tilePosY = tilePosY - (int)speed;
                    break;
                case "left":
                    sprite.transform.position = (Vector2)sprite.transform.position + new Vector2(-speed, 0);
                    tilePosX = tilePosX - (int)speed;
                    break;
                case "right":
                    sprite.transform.position = (Vector2)sprite.transform.position + new Vector2(speed, 0);
                    tilePosX = tilePosX + (int)speed;
                    break;
            }

            // After all is done the object gets rounded to the right tile
            tilePosX = Mathf.RoundToInt(sprite.transform.position.x);
            tilePosY = Mathf.RoundToInt(sprite.transform.position.y);
        }
    }

}
