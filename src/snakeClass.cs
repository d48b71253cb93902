using UnityEngine;

/// <summary>
/// Same movement rules as ObjectClass but with no canMove check, so a live snake always moves.
/// </summary>
public class SnakeClass
{

    // Attributes for Snakes
    public GameObject sprite;					// 'Sprite' for the Snake                  must have GameObject
    public string facingDirection;				// Facing direction the Snake
    public string unitID;						// Unit ID the Snake   
    public bool isAlive;
    public int tilePosX;						// Position of the Snake on the X coordinates
    public int tilePosY;						// Position of the Snake on the Y coordinates

    // C O N S T R U C T O R
    //	V R I A B L E S		 to be able to make a Snake such as this
    //		  Snake = new SnakeClass(object, id, facingDirection, tileX, tileY);
    public SnakeClass(GameObject newSprite, string newUnitID, string newFacingDirection, int newTilePosX, int newTilePosY)
    {
        sprite = newSprite;
        unitID = newUnitID;
        // newSprite must not be null, or this throws. The scene object takes unitID as its name.
        sprite.name = unitID;
        facingDirection = newFacingDirection;
        tilePosX = newTilePosX;
        tilePosY = newTilePosY;
        isAlive = true;
    }



    // Public Methods
    //  the facingDirection that changes with the arrows or swips
    public void _changeFacing(string newFacing)
    {

        // Any string is accepted, but only "up", "down", "left" and "right" make _moveThisUnit
        // move the snake.
        facingDirection = newFacing;

    }

    // The most important public method: MOVE!
    //  speed is given from the parameter
    public void _moveThisUnit(float speed)
    {
        if (isAlive)
        {
            // The facingDirection of the snake will be translated till moved to the right position
            // We do this by using the switch case and the movements is done by the position of the sprite

            switch (facingDirection)
            {
                case "up":
                    sprite.transform.position = (Vector2)sprite.transform.position + new Vector2(0, speed);
                    // (int)speed truncates fractional speeds to 0. The rounding below sets the
                    // real tile anyway.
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

            // After all is done Snake gets rounded to the right tile
            tilePosX = Mathf.RoundToInt(sprite.transform.position.x);
            tilePosY = Mathf.RoundToInt(sprite.transform.position.y);
        }
    }

}
