/*
 * Runs one round of a two-snake grid game. Start builds the Red snake, the Blue snake in the
 * two-snake modes, nine food tiles, and dummy entries at index 0 of the powerup and object lists.
 * Update runs the start countdown, powerup spawns and timed missile events, and reads input and
 * the AI every frame. Whenever the frame counter drops below zero it moves launched objects and
 * snakes, runs _collision, then flushes the deferred removal lists. A collision calls _killPlayer,
 * which clears both isAlive flags and either schedules a reload of the "Reset" scene or hands over
 * to _calculateRounds. Scores, rounds, key bindings and settings live in PlayerPrefs, so they
 * outlast each scene reload.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Keeps all round state in fields of one scene component. Other scripts are reached only through
/// their static instance fields (MainGameText, Sounds, sfxHandler, Events, ObjectSprites,
/// AndroidController, UI_PowerupIcons).
/// </summary>
public class MainGame : MonoBehaviour {
	
	//Android variables
	private bool isAndroid = true;
	public Canvas androidCanvas; //This has input settings of android controls [reset, pause, powerups, etc].
	public Canvas resetCanvas;
	public Canvas pauseCanvas;
	/// <summary>
	/// While true, Update stops decrementing timePerFrame and freezes the powerup, event and
	/// missile timers. Escape or the on-screen resume button toggles it once play has started.
	/// </summary>
	public bool isGamePaused = false;
	
	//Snakes
	public List<SnakeClass> RedSnake;
	/// <summary>
	/// Scratch slot written by _createRedSprite and read by the caller straight after, to append
	/// the new segment to RedSnake.
	/// </summary>
	public SnakeClass newRedSnake;
	public List<SnakeClass> BlueSnake;
	public SnakeClass newBlueSnake;
	
	//Population
	public List <ObjectClass> Food;
	/// <summary>
	/// Scratch slot written by _createFoodSprite and appended by _createFood.
	/// </summary>
	public ObjectClass newFood;
	/// <summary>
	/// Index 0 holds the dummy made in Start. Every collision loop over powerups starts at 1, and
	/// only IDs found there are queued for removal, so the dummy keeps its slot for the whole
	/// round.
	/// </summary>
	public List <ObjectClass> Powerup;
	public ObjectClass newPowerup;
	/// <summary>
	/// Deployed mines and rockets. As with Powerup, index 0 is a dummy and the loops start at 1.
	/// </summary>
	public List <ObjectClass> Objects;
	public ObjectClass newObjects;
	
	//Deletion Lists
	public List <string> objectsToRemove_List;
	public List <string> powerupsToRemove_List;
	
	//Sprites
	public GameObject spritePWR_DoubleFood;
	public GameObject spritePWR_LandMine;
	public GameObject spritePWR_Dummy;
	public GameObject spritePWR_Rocket;
	public GameObject spritePWR_Ghost;
	public GameObject spritePWR_SnakeEyes;
	public GameObject spriteRedSnake;
	public GameObject spriteBlueSnake;
	public GameObject spriteFood;
	public GameObject spriteRedUFO;
	public GameObject spriteBlueUFO;
	public GameObject spriteRedAsteroid;
	public GameObject spriteBlueAsteroid;
	public GameObject spriteFoodAsteroid;
	public GameObject spriteMissileHUD;
	public GameObject spriteExplosion01;
	
	//UI Icons
	public Image ui_PWRIcon_Red;
	public Image ui_PWRIcon_Blue;

	//UI Text
	public GUIText GUI_textScore;
	
	//Player Data
	public PlayerData player1Data;
	public PlayerData player2Data;
	/// <summary>
	/// Suffix for segment names ("R1", "R2", ...). It only rises in _createRed, after the new
	/// segment has taken its name, and _cutPlayerSnake never lowers it.
	/// </summary>
	public int player1Heads = 1;
	public int player2Heads = 1;
	/// <summary>
	/// Suffix for food IDs ("Food1", ...). _removeFood finds an item by this ID, so IDs must
	/// differ. It rises after every food is made.
	/// </summary>
	public int foodCount = 1;
	/// <summary>
	/// Suffix for powerup IDs. The dummy made in Start takes "PWR1", so the first real powerup is
	/// "PWR2".
	/// </summary>
	public int powerupCount = 1;
	/// <summary>
	/// Seconds until the "Reset" scene is reloaded. Zero means no reload is pending. Only
	/// _killPlayer sets it, to 5, between rounds of a match.
	/// </summary>
	public float timeRound = 0.0f;
	
	//Time and Event Management
	public int timePerFrame_DEF = 5;
	public int timePerFrame = 5;
	/// <summary>
	/// One-second accumulator for the pre-start countdown. Each time it runs out, timerBeforeStart
	/// drops by one and this refills to 1.
	/// </summary>
	public float timeStart = 1.0f;
	/// <summary>
	/// Pre-start countdown in whole seconds. With 5, the first frame shows "GET READY! 4...", and
	/// when it reaches 1 about four seconds later "GO!" sets isPlaying. The next second, at 0,
	/// clears the text.
	/// </summary>
	public int timerBeforeStart = 5;
	/// <summary>
	/// Seconds between powerup spawns while set_Powerups is 1, play has started and the game is not
	/// paused.
	/// </summary>
	public float timePerPowerup_DEF = 10.0f;
	public float timePerPowerup = 10.0f;
	/// <summary>
	/// Seconds of unpaused play between events. The first missile warning comes 25 seconds into
	/// play.
	/// </summary>
	public float timePerEvent_DEF = 25.0f;
	public float timePerEvent = 25.0f;
	public float timerSFX = 1.0f;
	
	/// <summary>
	/// Passed to _moveThisUnit for every Red segment on each tick. player2MS does the same for
	/// Blue.
	/// </summary>
	public float player1MS = 1.0f;
	public float player2MS = 1.0f;
	
	//Events
	public float eventCounter = 0.0f;
	public int eventSecondsLeft = 0;
	
	//Start
	void Start () {
		
		// PlayerPrefs.GetInt returns 0 for a missing key, and 0 is KeyCode.None, so a zero is
		// treated as unbound and replaced by the default key.
		if (isAndroid == false)
		{
			if (PlayerPrefs.GetInt ("keyRed_Up") == 0) { PlayerPrefs.SetInt ("keyRed_Up", (int)KeyCode.W); }
			if (PlayerPrefs.GetInt ("keyRed_Down") == 0) { PlayerPrefs.SetInt ("keyRed_Down", (int)KeyCode.S); }
			if (PlayerPrefs.GetInt ("keyRed_Left") == 0) { PlayerPrefs.SetInt ("keyRed_Left", (int)KeyCode.A); }
			if (PlayerPrefs.GetInt ("keyRed_Right") == 0) { PlayerPrefs.SetInt ("keyRed_Right", (int)KeyCode.D); }
			if (PlayerPrefs.GetInt ("keyRed_Pow") == 0) { PlayerPrefs.SetInt ("keyRed_Pow", (int)KeyCode.Q); }
			if (PlayerPrefs.GetInt ("keyRed_Shield") == 0) { PlayerPrefs.SetInt ("keyRed_Shield", (int)KeyCode.E); }
			
			androidCanvas.gameObject.SetActive(false);
			
			if (PlayerPrefs.GetInt ("keyBlue_Up") == 0) { PlayerPrefs.SetInt ("keyBlue_Up", (int)KeyCode.UpArrow); }
			if (PlayerPrefs.GetInt ("keyBlue_Down") == 0) { PlayerPrefs.SetInt ("keyBlue_Down", (int)KeyCode.DownArrow); }
			if (PlayerPrefs.GetInt ("keyBlue_Left") == 0) { PlayerPrefs.SetInt ("keyBlue_Left", (int)KeyCode.LeftArrow); }
			if (PlayerPrefs.GetInt ("keyBlue_Right") == 0) { PlayerPrefs.SetInt ("keyBlue_Right", (int)KeyCode.RightArrow); }
			if (PlayerPrefs.GetInt ("keyBlue_Pow") == 0) { PlayerPrefs.SetInt ("keyBlue_Pow", (int)KeyCode.Keypad1); }
			if (PlayerPrefs.GetInt ("keyBlue_Shield") == 0) { PlayerPrefs.SetInt ("keyBlue_Shield", (int)KeyCode.Keypad3); }	
		}
		
		// Both overlays start hidden. Only _calculateRounds shows resetCanvas, and only the pause
		// toggle in Update shows pauseCanvas.
		resetCanvas.gameObject.SetActive(false);
		pauseCanvas.gameObject.SetActive(false);
		isGamePaused = false;
		
		// A missing set_GameSpeed key reads as 0. The counter then goes from 0 to -1 on every
		// frame, so snakes move on every unpaused frame.
		timePerFrame_DEF = PlayerPrefs.GetInt("set_GameSpeed");
		
		// GameObject.Find returns only active objects. Both icon objects must exist and be active
		// when Start runs, or GetComponent is called on null.
		ui_PWRIcon_Red = GameObject.Find("RedUI_POWIcon").GetComponent<Image>();
		ui_PWRIcon_Blue = GameObject.Find("BlueUI_POWIcon").GetComponent<Image>();

		//RUN BUILD FUNCTIONS INITIALLY
		ObjectSprites.Instance_objSprites._setBackground ();

		//Set up Lists
		objectsToRemove_List = new List<string>();
		powerupsToRemove_List = new List<string>();
		
		//Set up players
		player1Data = new PlayerData ("Red", true); //This creates object using a "Constructor" function inside "PlayerData.cs"...
		player2Data = new PlayerData ("Blue", false);
		
		//Powerups are random tiles, having food+bonus abilities (in contrast to "foods" which are fixed)
		Powerup = new List<ObjectClass>();
		
		// The dummy goes at (0, 0) and is appended first, so it sits at index 0 ahead of every
		// spawned powerup.
		_createPowerupSprite ("Dummy", 0, 0); //Creates an empty powerup, as a dummy list - to ignore first [0] element, and to use only related objects
		Powerup.Add(newPowerup);
		
		//Armed Powerups, deployed items have their own list. It's separate, also for collision management.
		Objects = new List <ObjectClass>();
		
		// Same dummy-at-index-0 arrangement for deployed objects, built through the ObjectSprites
		// singleton.
		newObjects = ObjectSprites.Instance_objSprites._createObjectSprite ("Dummy", "left", 0, 0); //Creates an empty object, which has no action - Deletable //Creates an "Object" function inside "ObjectSprites.cs"...
		Objects.Add (newObjects);
		
		//Red creation...
		RedSnake = new List<SnakeClass>();
		
		//Beginning with head...
		_createRedSprite(true, -14, -9); //Creates a "Unit" function called "_createSprite" inside "MainGame.cs"...
		RedSnake.Add(newRedSnake);
		
		player1Data.isAlive = true;
		
		//Adding the rest of them with the "Add" function...
		for (int i = 0; i < 7; i++){
			_createRed ();
		}
		
		// Blue is built only in the two-snake modes, and player2Data.isAlive is set true only
		// inside this branch. Every later Blue access is guarded by that flag or by a null test.
		if(PlayerPrefs.GetString("GameMode") == "VS Player 2" || PlayerPrefs.GetString("GameMode") == "VS AI"){
			//Blue creation...
			BlueSnake = new List<SnakeClass>();
			player2Data.isAlive = true;
			
			//Beginning with head...
			_createBlueSprite(true, 14, 9); //Creates a "Unit" function called "_createSprite" inside "MainGame.cs"...
			BlueSnake.Add(newBlueSnake);
			
			//Adding the rest of them with the "Add" function...
			for (int i = 0; i < 7; i++){
				_createBlue();
			}
			
			// _controls and _aiScript read this stored flag. A value of 1 stops human input for
			// Blue.
			if(PlayerPrefs.GetString("GameMode") == "VS AI"){
				PlayerPrefs.SetInt("gameStat_isAI",1);
			}
			
			// In the first round (stored round 0 or 1) the countdown starts at 8, so "GO!" comes
			// about seven seconds in.
			if(PlayerPrefs.GetInt("gameStat_Round") <= 1){timerBeforeStart = 8;}
		}
		//The Food section...
		Food = new List<ObjectClass>();
		
		//Adding the rest of them with the "Add" function...
		for (int i = 0; i < 9; i++){
			_createFood();
		}
		
		//At Last, reset texts.
		MainGameText.mgTextInstance._clearUIText();
		// This text lasts only until the first Update, which overwrites it from the countdown
		// switch.
		MainGameText.mgTextInstance._setSubline("3...");
	}
	
	//Update is called once per frame
	void Update() {
		
		// The tick counter runs during the countdown too. The movement block below still waits for
		// isPlaying, so any ticks due before "GO!" are simply skipped.
		if (isGamePaused == false){
			timePerFrame --;
		}
		
		// Pausing is possible only after "GO!". The resume button's flag is consumed when it
		// unpauses, so one press does not toggle twice.
		if (isPlaying){
			if (Input.GetKeyDown (KeyCode.Escape) || AndroidController.andrCntrlInstance.isPressed_Resume){
				if (isGamePaused){
					pauseCanvas.gameObject.SetActive(false);
					isGamePaused = false;
					
					if (AndroidController.andrCntrlInstance.isPressed_Resume){
						AndroidController.andrCntrlInstance.isPressed_Resume = false;
					}
					
				} else {
					pauseCanvas.gameObject.SetActive(true);
					isGamePaused = true;
				}
			}	
		}
		
		// Counts down only after _killPlayer set 5 seconds between rounds. The reload starts a new
		// round, and PlayerPrefs keeps the score.
		if (timeRound > 0){
			
			timeRound -= Time.deltaTime;
			
			if (timeRound <= 0){
				Application.LoadLevel("Reset");
			}
		}

		// Once this reaches 0 the block is skipped. Case 0 runs once and clears the subline. Cases
		// above 5 are reached only when Start raised the value to 8.
		if (timerBeforeStart > 0){
			
			timeStart -= Time.deltaTime;
			
			if (timeStart <= 0){
				timerBeforeStart --;
				timeStart = 1.0f;
			}
			
			switch ( timerBeforeStart ){
			case 15:
				MainGameText.mgTextInstance._setSubline("GET READY! 14...");
				break;
			case 14:
				MainGameText.mgTextInstance._setSubline("GET READY! 13...");
				break;
			case 13:
				MainGameText.mgTextInstance._setSubline("GET READY! 12...");
				break;
			case 12:
				MainGameText.mgTextInstance._setSubline("GET READY! 11...");
				break;
			case 11:
				MainGameText.mgTextInstance._setSubline("GET READY! 10...");
				break;
			case 10:
				MainGameText.mgTextInstance._setSubline("GET READY! 9...");
				break;
			case 9:
				MainGameText.mgTextInstance._setSubline("GET READY! 8...");
				break;
			case 8:
				MainGameText.mgTextInstance._setSubline("GET READY! 7...");
				break;
			case 7:
				MainGameText.mgTextInstance._setSubline("GET READY! 6...");
				break;
			case 6:
				MainGameText.mgTextInstance._setSubline("GET READY! 5...");
				break;
			case 5:
				MainGameText.mgTextInstance._setSubline("GET READY! 4...");
				break;
			case 4:
				MainGameText.mgTextInstance._setSubline("GET READY! 3...");
				break;
			case 3:
				MainGameText.mgTextInstance._setSubline("GET READY! 2...");
				break;
			case 2:
				MainGameText.mgTextInstance._setSubline("GET READY! 1...");
				break;
			case 1:
				MainGameText.mgTextInstance._setSubline("GO!");
				MainGameText.mgTextInstance.textRedControls.text = " ";
				MainGameText.mgTextInstance.textBlueControls.text = " ";
				// isPlaying turns on here. Only _killPlayer turns it off, and it gates movement,
				// pausing, powerup spawns and events.
				isPlaying = true;
				break;
			case 0:
				MainGameText.mgTextInstance._setSubline(" ");
				break;
			}
		}
		
		// set_Powerups is read from PlayerPrefs on every frame. The same flag enables the powerup
		// and object collision tests in _collision.
		if (PlayerPrefs.GetInt("set_Powerups") == 1 && isPlaying == true && isGamePaused == false){
			timePerPowerup -= Time.deltaTime;
			
			if (timePerPowerup <= 0){
				_createPowerup();
				timePerPowerup = timePerPowerup_DEF;
			}
		}
		
		// Schedules an event every timePerEvent_DEF seconds. _causeEvent starts a 5-second
		// countdown, which the block further down resolves.
		if (PlayerPrefs.GetInt("set_Events") == 1 && isPlaying == true && isGamePaused == false){
			timePerEvent -= Time.deltaTime;
			
			if (timePerEvent <= 0){
				_causeEvent();
				timePerEvent = timePerEvent_DEF;
			}
		}

		// Passes the frame time to sfxHandler while Red is alive and play is on.
		if (isPlaying == true && player1Data.isAlive == true){
			timerSFX -= Time.deltaTime;
			sfxHandler.Instance_sfxHndlr._sfxDuration(Time.deltaTime);
			
			if (timerSFX <= 0){
				timerSFX = 1.0f;
			}
		}
		
		// _causeEvent set 5 seconds. Each second the subline shows the remaining count ("4...",
		// then "3..."). At 0 it is cleared and the missile is resolved against both snakes.
		if (eventSecondsLeft > 0 && isPlaying == true && isGamePaused == false){
			eventCounter -= Time.deltaTime;
			
			if (eventCounter <= 0){
				eventCounter = 1.0f;
				eventSecondsLeft --;
				
				MainGameText.mgTextInstance._setSubline(eventSecondsLeft.ToString() + "...");
				
				if (eventSecondsLeft <= 0){
					
					MainGameText.mgTextInstance._setSubline(" ");
					
					// "Missile" is the only event type handled.
					switch (Events.Instance_events.eventType){
						
					//Event Is Deciding...
					case "Missile":
						
						int _player1event = -1;
						int _player2event = -1;
						
						// The scan runs from tail to head and overwrites on each hit, so the
						// result is the hit nearest the head. With hits at 5 and 2 it ends at 2,
						// and Red is cut from segment 2 on. A hit at index 0 means the head.
						for (eventLoop1 = RedSnake.Count - 1; eventLoop1 >= 0; eventLoop1--){
							if(Events.Instance_events._isMissileHit (RedSnake[eventLoop1].tilePosX, RedSnake[eventLoop1].tilePosY) == true){ _player1event = eventLoop1; }
						}
						
						if(player2Data.isAlive == true){
							for (eventLoop1 = BlueSnake.Count - 1; eventLoop1 >= 0; eventLoop1--){
								if(Events.Instance_events._isMissileHit (BlueSnake[eventLoop1].tilePosX, BlueSnake[eventLoop1].tilePosY) == true){ _player2event = eventLoop1; }
							}
						}
						
						// A body hit trims the snake and a head hit ends the round. _killPlayer
						// clears player2Data.isAlive, so a Red head hit also skips the Blue branch
						// below.
						if(_player1event > 0){
							_cutPlayerSnake (1, _player1event);
						} else if (_player1event == 0){
							_killPlayer (1);
						}
						
						if(player2Data.isAlive == true){
							if(_player2event > 0){
								_cutPlayerSnake (2, _player2event);
							} else if (_player2event == 0){
								_killPlayer (2);
							}
						}
						
						// Lets Events finish the missile once both snakes have been checked.
						Events.Instance_events._event_missileHit();
						break;
					}
				}
			}
		}
		
		// Input and the AI run on every frame, even paused or before "GO!". Only the facing
		// changes; movement waits for the next tick.
		_controls();
		
		if (PlayerPrefs.GetString("GameMode") == "VS AI"){
			_aiScript ();
		}
		
		//Speed Manager...
		if ( timePerFrame < 0 && isPlaying == true ){
			
			//Launched Items...
			headMoveLoop = 0;
			// Launched objects move before the snakes. A rocket moves twice per tick with a
			// collision pass in between, so it covers two tiles and is still tested on the tile it
			// passes through.
			while ( headMoveLoop < Objects.Count ){
				if (Objects[headMoveLoop].canMove){
					Objects[headMoveLoop]._moveThisUnit(1.0f);
					
					if (Objects[headMoveLoop].objectType == "Live Rocket"){
						//perform collision first, then move again...
						_collision ();
						Objects[headMoveLoop]._moveThisUnit(1.0f);
					}
				}
				headMoveLoop++;
			}
			
			//Snake Moves
			if (player1Data.isAlive == true){
				headMoveLoop = 0;
				// Head first. newFacing carries the facing each segment had before this tick down
				// to the next one, so a turn travels one segment per tick. With facings [up,
				// right, right], the second segment moves right and turns up while the third stays
				// right, and the third turns up one tick later.
				while ( headMoveLoop < RedSnake.Count ){
					if (headMoveLoop == 0){
						newFacing = RedSnake[headMoveLoop].facingDirection;
					} else {
						pastFacing = RedSnake[headMoveLoop].facingDirection;
					}
					
					RedSnake[headMoveLoop]._moveThisUnit (player1MS);
					
					if (headMoveLoop > 0){
						RedSnake[headMoveLoop]._changeFacing (newFacing);
						newFacing = pastFacing;
					}
					
					headMoveLoop ++;
				}
			}
			
			// Same follow-the-leader step for Blue. It reuses the shared newFacing and pastFacing
			// fields.
			if (player2Data.isAlive == true){
				headMoveLoop = 0;
				while ( headMoveLoop < BlueSnake.Count ){
					if (headMoveLoop == 0){
						newFacing = BlueSnake[headMoveLoop].facingDirection;
					} else {
						pastFacing = BlueSnake[headMoveLoop].facingDirection;
					}
					
					BlueSnake[headMoveLoop]._moveThisUnit(player2MS);
					
					if (headMoveLoop > 0){
						BlueSnake[headMoveLoop]._changeFacing (newFacing);
						newFacing = pastFacing;
					}
					
					headMoveLoop ++;
				}
			}
			
			//Collision Manager..
			if (player1Data.isAlive == true){
				// _collision reads RedSnake[0] unconditionally, so it runs only while Red is
				// alive. Blue's checks inside it are guarded by player2Data.isAlive.
				_collision();
			}
			
			//Remove objects from list...
			_removeObject_List();
			
			//Remove powerups from list
			_removePowerup_List();
			
			// Reset only after a tick fires. See timePerFrame_DEF for how the value sets the
			// speed.
			timePerFrame = timePerFrame_DEF;
		}
	}
	
	//Collision Manager...
	private void _collision (){
		
		//First check, which players is alive, to avoid DNA clash and errors...
		
		//Collision Tests Between Food
		for (collLoop = 0; collLoop < Food.Count; collLoop++){
			// Order: grow, remove the eaten food, add a replacement, so the food count stays at
			// nine. Double Food held as a powerup adds a second segment. In Solo the score is the
			// length without the head.
			if (RedSnake[0].tilePosX == Food[collLoop].tilePosX && RedSnake[0].tilePosY == Food[collLoop].tilePosY && Food[collLoop].isAlive == true){
				
				_createRed();
				
				//Destroy Food
				_removeFood(Food[collLoop].objectID);
				
				//Recreate A Food
				_createFood();
				
				//SFX...
				Sounds.Instance_SND._playSound(1);
				
				if (player1Data.powerup == "Double Food"){
					_createRed();
				}
				
				//Update Score Text...
				if (PlayerPrefs.GetString("GameMode") == "Solo"){
					MainGameText.mgTextInstance.score_Red1.text = (RedSnake.Count - 1).ToString();
				}
			}
		}
		
		// Blue eats under the same rules. No score text is updated here, because two-snake modes
		// score rounds, not length.
		if (player2Data.isAlive == true){
			for (collLoop = 0; collLoop < Food.Count; collLoop++){
				if (BlueSnake[0].tilePosX == Food[collLoop].tilePosX && BlueSnake[0].tilePosY == Food[collLoop].tilePosY && Food[collLoop].isAlive == true){
					
					_createBlue();
					
					//Destroy Food
					_removeFood(Food[collLoop].objectID);
					
					//Recreate A Food
					_createFood();
					
					//SFX...
					Sounds.Instance_SND._playSound(1);
					
					if (player2Data.powerup == "Double Food"){
						_createBlue();
					}
				}
			}
		}
		
		/////////////////////////////////////
		
		
		//Powerup Collision Tests
		if (PlayerPrefs.GetInt("set_Powerups") == 1 && Powerup.Count > 1){
			
			// Powerup.Count > 1 means at least one real powerup besides the dummy.
			for (collLoop = 1; collLoop < Powerup.Count; collLoop++){ //Start with 1, because 0 is dummy, a fake powerup...
				// The pickup is only queued by ID. The powerup stays in the list with isAlive
				// unchanged until _removePowerup_List runs after the tick.
				if (RedSnake[0].tilePosX == Powerup[collLoop].tilePosX && RedSnake[0].tilePosY == Powerup[collLoop].tilePosY && Powerup[collLoop].isAlive == true){
					
					sfxHandler.Instance_sfxHndlr._sfxCreate ("Get Powerup", new Vector2(RedSnake[0].tilePosX, RedSnake[0].tilePosY), 0.35f);
					
					Sounds.Instance_SND._playSound (12);
					
					// Every type except Snake Eyes becomes the held powerup through _setPowerup
					// and replaces what was held. Snake Eyes acts at once and leaves the held
					// powerup alone.
					if(Powerup[collLoop].objectType != "Snake Eyes"){
						
						_setPowerup (1, Powerup[collLoop].objectType);
						
					} else {
						
						sfxHandler.Instance_sfxHndlr._sfxCreate ("TXTEffect " + Powerup[collLoop].objectType, new Vector2(RedSnake[0].tilePosX, RedSnake[0].tilePosY), 1.0f);
						
					}
					
					if(Powerup[collLoop].objectType == "Snake Eyes"){
						Sounds.Instance_SND._playSound(9);
						
						// The integer Random.Range excludes its upper bound, so this adds between
						// 1 and 6 segments.
						for (int i = Random.Range(1, 7); i > 0; i--){
							_createRed();
						}
						
						if (PlayerPrefs.GetString("GameMode") == "Solo"){
							MainGameText.mgTextInstance.score_Red1.text = (RedSnake.Count - 1).ToString();
						}
					}
					
					//Destroy Powerup
					powerupsToRemove_List.Add (Powerup[collLoop].objectID);
				
				}
			}
			
			//Survival may crash when player2 dies...
			if (player2Data.isAlive == true){
				
				// Mirror of Red's pickup. Blue's floating texts use the "TXTRev " prefix where
				// Red's use "TXTEffect ".
				for (collLoop = 1; collLoop < Powerup.Count; collLoop++){ //Start with 1, because 0 is dummy, a fake powerup...
					if (BlueSnake[0].tilePosX == Powerup[collLoop].tilePosX && BlueSnake[0].tilePosY == Powerup[collLoop].tilePosY && Powerup[collLoop].isAlive == true){
						
						sfxHandler.Instance_sfxHndlr._sfxCreate ("Get Powerup", new Vector2(BlueSnake[0].tilePosX, BlueSnake[0].tilePosY), 0.35f);
						
						Sounds.Instance_SND._playSound (12);
						
						if(Powerup[collLoop].objectType != "Snake Eyes"){
							
							_setPowerup (2, Powerup[collLoop].objectType);
							
						} else {
							
							sfxHandler.Instance_sfxHndlr._sfxCreate ("TXTRev " + Powerup[collLoop].objectType, new Vector2(BlueSnake[0].tilePosX, BlueSnake[0].tilePosY), 1.0f);
							
						}
						
						if(Powerup[collLoop].objectType == "Snake Eyes"){
							Sounds.Instance_SND._playSound(9);
							
							for (int i = Random.Range(1, 7); i > 0; i--){
								_createBlue ();
							}
							
							if (PlayerPrefs.GetString("GameMode") == "Solo"){
								MainGameText.mgTextInstance.score_Red1.text = (RedSnake.Count - 1).ToString();
							}
						}
						
						//Destroy Powerup
						powerupsToRemove_List.Add (Powerup[collLoop].objectID);
						
					}
				}
			}
		}
		
		//Objects Collision Tests
		if (PlayerPrefs.GetInt("set_Powerups") == 1 && Objects.Count > 1){
			// The cut index is reset for each rocket, so every rocket cuts the snake on its own.
			int _player1Cut = -1;
			int _player2Cut = -1;
			
			//Solo collider test
			for (collLoop = 1; collLoop < Objects.Count; collLoop++){ //Start with 1, because 0 is dummy, a fake powerup...
				// A non-rocket object matters only when the head enters its tile, and only "Live
				// Land Mine" has an effect: the round ends for that player, including on a mine
				// they dropped themselves.
				if(Objects[collLoop].objectType != "Live Rocket"){
					if (RedSnake[0].tilePosX == Objects[collLoop].tilePosX && RedSnake[0].tilePosY == Objects[collLoop].tilePosY && Objects[collLoop].isAlive == true){
					
						switch(Objects[collLoop].objectType){
						case "Live Land Mine":
							
							_killPlayer (1);
							
							break;
						}
					}	
				} else {
					
					// A rocket is tested against every segment. The smallest body index hit is
					// kept and cut after the scan, and a head hit ends the round. Each hit queues
					// the rocket's ID again, which is harmless because _removeObject ignores IDs
					// it no longer finds.
					_player1Cut = -1;
					
					for (int n = RedSnake.Count - 1; n >= 0; n--){
						if (RedSnake[n].tilePosX == Objects[collLoop].tilePosX && RedSnake[n].tilePosY == Objects[collLoop].tilePosY && Objects[collLoop].isAlive == true){
							switch(Objects[collLoop].objectType){
							case "Live Rocket":
								sfxHandler.Instance_sfxHndlr._sfxCreate ("Explosion1", new Vector2(RedSnake[n].tilePosX, RedSnake[n].tilePosY), 1.5f);
								
								if(n > 0){
									if(_player1Cut > n || _player1Cut == -1){
										_player1Cut = n;
									}
								} else {
									_killPlayer (1);
								}
								
								objectsToRemove_List.Add(Objects[collLoop].objectID);
								
								//SFX...
								Sounds.Instance_SND._playSound (2);
								
								break;
							}
						}
					
					} //Eof: RedSnake[n]
					
					// Cutting waits until the whole snake has been scanned, so RemoveAt cannot
					// disturb the index loop above.
					if(_player1Cut > 0){
						_cutPlayerSnake (1, _player1Cut);
					}
				}
			}
			
			//Multiplayer collider test
			if(player2Data.isAlive == true){
				for (collLoop = 1; collLoop < Objects.Count; collLoop++){ //Start with 1, because 0 is dummy, a fake powerup...
					if(Objects[collLoop].objectType != "Live Rocket"){
						if (BlueSnake[0].tilePosX == Objects[collLoop].tilePosX && BlueSnake[0].tilePosY == Objects[collLoop].tilePosY && Objects[collLoop].isAlive == true){
						
							switch(Objects[collLoop].objectType){
							case "Live Land Mine":
								
								_killPlayer (2);
								
								break;
							}
						}	
					} else {
						
						_player2Cut = -1;
						
						for (int n = BlueSnake.Count - 1; n >= 0; n--){
							if (BlueSnake[n].tilePosX == Objects[collLoop].tilePosX && BlueSnake[n].tilePosY == Objects[collLoop].tilePosY && Objects[collLoop].isAlive == true){
								switch(Objects[collLoop].objectType){
								case "Live Rocket":
								sfxHandler.Instance_sfxHndlr._sfxCreate ("Explosion1", new Vector2(BlueSnake[n].tilePosX, BlueSnake[n].tilePosY), 1.5f);
									
									if(n > 0){
										if(_player2Cut > n || _player2Cut == -1){
											_player2Cut = n;
										}
									} else {
										_killPlayer (2);
									}
									
									objectsToRemove_List.Add(Objects[collLoop].objectID);
									
									//SFX...
									Sounds.Instance_SND._playSound (2);
									
									break;
								}
							}
						
						} //Eof: BlueSnake[n]
						
						if(_player2Cut > 0){
							_cutPlayerSnake (2, _player2Cut);
						}
					}
				}
			}
		}
		
		//Wall Collisions...
		if (RedSnake[0].tilePosX >= 28 || RedSnake[0].tilePosX <= -28 || RedSnake[0].tilePosY >= 18 || RedSnake[0].tilePosY <= -18){
			// A head dies at |x| >= 28 or |y| >= 18, which leaves x from -27 to 27 and y from -17
			// to 17 playable.
			_killPlayer (1);
		}
		
		if (player2Data.isAlive == true){
			// Same bounds for Blue.
			if (BlueSnake[0].tilePosX >= 28 || BlueSnake[0].tilePosX <= -28 || BlueSnake[0].tilePosY >= 18 || BlueSnake[0].tilePosY <= -18){
				_killPlayer (2);
			}
		}
		
		//Wall collisions for launched objects...
		for (collLoop = 1; collLoop < Objects.Count; collLoop++){ //Start with 1, because 0 is dummy, a fake powerup...
			// Moving objects (rockets) that reach the same bounds explode and are queued for
			// removal at the end of the tick.
			if (Objects[collLoop].canMove == true){
				if (Objects[collLoop].tilePosX >= 28 || Objects[collLoop].tilePosX <= -28 || Objects[collLoop].tilePosY >= 18 || Objects[collLoop].tilePosY <= -18){
					objectsToRemove_List.Add(Objects[collLoop].objectID);
					
					//SFX...
					Sounds.Instance_SND._playSound (2);
					
					sfxHandler.Instance_sfxHndlr._sfxCreate ("Explosion1", new Vector2(Objects[collLoop].tilePosX, Objects[collLoop].tilePosY), 1.5f);
				}
			}
		}
		
		//Enemy Snake Collisions for RedSnake
		for (collLoop = 1; collLoop < RedSnake.Count; collLoop++){ //Single player will use this way - but multiplayer may avoid it later...
			// Red's head on its own body kills Red. Otherwise Blue's head on that Red segment
			// kills Blue. The loop starts at 1, so the head is never compared with itself.
			if (RedSnake[0].tilePosX == RedSnake[collLoop].tilePosX && RedSnake[0].tilePosY == RedSnake[collLoop].tilePosY && collLoop != 0){
				_killPlayer (1);
			} else {
				// Blue is checked only while alive, because BlueSnake is not built in Solo.
				if(player2Data.isAlive == true){
					if (BlueSnake[0].tilePosX == RedSnake[collLoop].tilePosX && BlueSnake[0].tilePosY == RedSnake[collLoop].tilePosY){
						_killPlayer (2);
					}
				}
			}
		}
		
		//Enemy Snake Collisions for BlueSnake
		if (player2Data.isAlive == true){
			// Red's head on Blue's body kills Red. Otherwise Blue's head on its own body kills
			// Blue.
			for (collLoop = 1; collLoop < BlueSnake.Count; collLoop++){
				if (RedSnake[0].tilePosX == BlueSnake[collLoop].tilePosX && RedSnake[0].tilePosY == BlueSnake[collLoop].tilePosY){
					_killPlayer (1);
				} else if (BlueSnake[0].tilePosX == BlueSnake[collLoop].tilePosX && BlueSnake[0].tilePosY == BlueSnake[collLoop].tilePosY && collLoop != 0){
					_killPlayer (2);
				}
			}
		}
		
		if (player2Data.isAlive == true){
			// Heads meeting passes code 3, which _killPlayer scores as "No Score!".
			if (RedSnake[0].tilePosX == BlueSnake[0].tilePosX && RedSnake[0].tilePosY == BlueSnake[0].tilePosY){
				_killPlayer (3);
			}
		}
	}
	
	//Set Player Powerup
	public void _setPowerup(int setPWR_Player, string setPWR_Type){

		// Charges per type: Land Mine 2, Rocket 1, Ghost 1. Every other string, including "Double
		// Food" and "NONE", gets 0. Double Food works passively: _collision reads it while it is
		// held, and it stays until another pickup replaces it.
		int setPWR_Count = 0;
		
		switch (setPWR_Type){
		case "Land Mine":
			setPWR_Count = 2;
			break;
		case "Rocket":
			setPWR_Count = 1;
			break;
		case "Ghost":
			setPWR_Count = 1;
			break;
		}

		// 1 means Red. Any other value is treated as Blue.
		if (setPWR_Player == 1){
			// The icon is looked up by type name, so "NONE", set when charges run out, also gets
			// an icon from UI_PowerupIcons.
			ui_PWRIcon_Red.material = UI_PowerupIcons.Instance_UIPWRIcons._createUI_PWRIcon (setPWR_Type);
		
			player1Data.powerup = setPWR_Type;
			MainGameText.mgTextInstance.score_PWRCount1.text = setPWR_Count.ToString();
			player1Data.powerupCount = setPWR_Count;
			
			sfxHandler.Instance_sfxHndlr._sfxCreate ("TXTEffect " + setPWR_Type, new Vector2(RedSnake[0].tilePosX, RedSnake[0].tilePosY), 1.0f);
		
		} else {
			
			ui_PWRIcon_Blue.material = UI_PowerupIcons.Instance_UIPWRIcons._createUI_PWRIcon (setPWR_Type);
			
			player2Data.powerup = setPWR_Type;
			MainGameText.mgTextInstance.score_PWRCount2.text = setPWR_Count.ToString();
			player2Data.powerupCount = setPWR_Count;
			
			sfxHandler.Instance_sfxHndlr._sfxCreate ("TXTRev " + setPWR_Type, new Vector2(BlueSnake[0].tilePosX, BlueSnake[0].tilePosY), 1.0f);
			
		}
	
	}
	
	//Event Function
	public void _causeEvent (){
		
		// The integer overload returns 1, 2 or 3. Every case below starts the missile event.
		int eventRandom = Random.Range(1,4);
		GameObject eventObject;
		
		switch(eventRandom){
		case 1:
		case 2:
		case 3:
		case 4:
		
			//Missile Event
			eventObject = Instantiate (spriteMissileHUD, new Vector3 (0,0), Quaternion.identity) as GameObject;
			Events.Instance_events.eventType = "Missile";
			Events.Instance_events._prepareEvent_Missile (eventObject);
			Destroy (eventObject);
			
			// From here the countdown in Update takes over: eventCounter marks each second and
			// eventSecondsLeft counts five of them down.
			MainGameText.mgTextInstance._setSubline("Missile in 5...");
			eventCounter = 1.0f;
			eventSecondsLeft = 5;
				
			break;
		}
	}
	
	//Create ONE More Red...
	public void _createRed(){
		
		// The new segment goes one tile behind the tail, opposite the tail's facing. A tail at
		// (-21, -9) facing right gives (-22, -9). The position comes from the sprite transform
		// cast to int. A facing other than the four listed leaves (0, 0).
		int createPosX = 0;
		int createPosY = 0;
		
		switch ( RedSnake[RedSnake.Count - 1].facingDirection ){
			case "up":
				createPosX = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.x;
				createPosY = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.y - 1;
			break;
			
			case "left":
				createPosX = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.x + 1;
				createPosY = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.y;
			break;
			
			case "right":
				createPosX = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.x - 1;
				createPosY = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.y;
			break;
			
			case "down":
				createPosX = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.x;
				createPosY = (int)RedSnake[RedSnake.Count - 1].sprite.transform.position.y + 1;
			break;
		}
		
		// The non-head branch of _createRedSprite gives the segment the tail's facing, so it
		// follows the tail on the next tick.
		_createRedSprite(false, createPosX, createPosY);
		
		RedSnake.Add(newRedSnake);
		
		// Raised after the sprite is built, so the segment just made still carries the previous
		// number.
		player1Heads ++;
		
		//SFX...
		sfxHandler.Instance_sfxHndlr._sfxCreate ("Grow", new Vector2(RedSnake[RedSnake.Count - 1].tilePosX, RedSnake[RedSnake.Count - 1].tilePosY), 0.35f);
	}
	
	//Create ONE More Blue...
	public void _createBlue(){
		
		// Same placement rule as _createRed, applied to Blue's tail.
		int createPosX = 0;
		int createPosY = 0;
		
		switch ( BlueSnake[BlueSnake.Count - 1].facingDirection ){
		case "up":
			createPosX = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.x;
			createPosY = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.y - 1;
			break;
			
		case "left":
			createPosX = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.x + 1;
			createPosY = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.y;
			break;
			
		case "right":
			createPosX = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.x - 1;
			createPosY = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.y;
			break;
			
		case "down":
			createPosX = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.x;
			createPosY = (int)BlueSnake[BlueSnake.Count - 1].sprite.transform.position.y + 1;
			break;
		}
		
		_createBlueSprite(false, createPosX, createPosY);
		
		BlueSnake.Add(newBlueSnake);
		
		player2Heads ++;
		
		//SFX...
		sfxHandler.Instance_sfxHndlr._sfxCreate ("Grow", new Vector2(BlueSnake[BlueSnake.Count - 1].tilePosX, BlueSnake[BlueSnake.Count - 1].tilePosY), 0.35f);
	}
	
	//Create Sprites
	public void _createBlueSprite(bool isHead, int createPosX, int createPosY) {
		if (PlayerPrefs.GetString("set_Theme") == "Retro"){
	
			//Blue First...
			if (isHead == true){
				newBlueSnake = new SnakeClass (Instantiate (spriteBlueSnake, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "B" + player2Heads, "left", createPosX, createPosY);
			} else {
				newBlueSnake = new SnakeClass (Instantiate (spriteBlueSnake, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "B" + player2Heads, BlueSnake[BlueSnake.Count - 1].facingDirection, createPosX, createPosY);	
			}
		} else if (PlayerPrefs.GetString("set_Theme") == "Asteroid Mines"){
			if (isHead == true){
				newBlueSnake = new SnakeClass (Instantiate (spriteBlueUFO, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "B" + player2Heads, "left", createPosX, createPosY);
			} else {
				newBlueSnake = new SnakeClass (Instantiate (spriteBlueAsteroid, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "B" + player2Heads, BlueSnake[BlueSnake.Count - 1].facingDirection, createPosX, createPosY);	
			}
		}
	}
	
	/// <summary>
	/// Red counterpart of _createBlueSprite. The head starts facing right and names use the "R"
	/// prefix with player1Heads.
	/// </summary>
	public void _createRedSprite(bool isHead, int createPosX, int createPosY) {
		
		if (PlayerPrefs.GetString("set_Theme") == "Retro"){
	
			//Red First...
			if (isHead == true){
				newRedSnake = new SnakeClass (Instantiate (spriteRedSnake, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "R" + player1Heads, "right", createPosX, createPosY);
			} else {
				newRedSnake = new SnakeClass (Instantiate (spriteRedSnake, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "R" + player1Heads, RedSnake[RedSnake.Count - 1].facingDirection, createPosX, createPosY);	
			}
		} else if (PlayerPrefs.GetString("set_Theme") == "Asteroid Mines"){
			if (isHead == true){
				newRedSnake = new SnakeClass (Instantiate (spriteRedUFO, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "R" + player1Heads, "right", createPosX, createPosY);
			} else {
				newRedSnake = new SnakeClass (Instantiate (spriteRedAsteroid, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "R" + player1Heads, RedSnake[RedSnake.Count - 1].facingDirection, createPosX, createPosY);	
			}
		}
	}
	
	//FOOD
	public void _createFoodSprite(int createPosX, int createPosY) {
		// Same two themes as the snakes. Food never moves; "left" is only a placeholder facing for
		// ObjectClass.
		switch (PlayerPrefs.GetString ("set_Theme")) {
		
		case "Retro":
			newFood = new ObjectClass (Instantiate (spriteFood, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "Food" + foodCount, "left", createPosX, createPosY);
			break;
		
		case "Asteroid Mines":
			newFood = new ObjectClass (Instantiate (spriteFoodAsteroid, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "Food" + foodCount, "left", createPosX, createPosY);
			break;
		}
			
	}
	
	//This function manages all type of powerups lists, examines their name, and add them to lists...
	public void _createPowerupSprite(string pwrType, int createPosX, int createPosY) {
		// Maps a powerup type name to its prefab. The counter below rises after every call,
		// whichever type was given.
		switch (pwrType){
		
		case "Double Food":
			newPowerup = new ObjectClass (Instantiate (spritePWR_DoubleFood, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		case "Land Mine":
			newPowerup = new ObjectClass (Instantiate (spritePWR_LandMine, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		case "Rocket":
			newPowerup = new ObjectClass (Instantiate (spritePWR_Rocket, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		case "Ghost":
			newPowerup = new ObjectClass (Instantiate (spritePWR_Ghost, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		case "Snake Eyes":
			newPowerup = new ObjectClass (Instantiate (spritePWR_SnakeEyes, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		case "Dummy":
			newPowerup = new ObjectClass (Instantiate (spritePWR_Dummy, new Vector2 (createPosX, createPosY), Quaternion.identity) as GameObject, "PWR" + powerupCount, "left", createPosX, createPosY);
			break;
		}

		powerupCount ++;
	}
	
	//Set Random Position...
	public void _setRandomPoint(){
		// Picks a candidate tile and compares it with the position of every snake segment, then
		// retries by calling itself until the tile is free. Only snake segments are avoided; food,
		// powerups and deployed objects are not in the list. Results go out through
		// createPosX_Rand and createPosY_Rand.
		randomPointIsSet = true;
		List<Vector2> positionToAvoid = new List<Vector2>();
		
		// The integer overload excludes its upper bound, so x falls from -18 to 17, well inside
		// the walls at ±28.
		createPosX_Rand = Random.Range(-18, 18);
		createPosY_Rand = Random.Range(14, -14);
		
		//Get every snake position
		for (int i = 0; i < RedSnake.Count; i ++){
			// The Vector3 transform position is implicitly narrowed to a Vector2, dropping z.
			positionToAvoid.Add(RedSnake[i].sprite.transform.position);
		}
		
		if (player2Data.isAlive == true){
			for (int i = 0; i < BlueSnake.Count; i ++){
				positionToAvoid.Add(BlueSnake[i].sprite.transform.position);
			}
		}
		
		//Asign proposal to vector2...
		Vector2 randomPoint = new Vector2(createPosX_Rand, createPosY_Rand);
		
		//Check if every number in the list is not counted, otherwise re-random the result...
		for (int i = 0; i < positionToAvoid.Count; i ++){
			// Unity's Vector2 equality allows a tiny tolerance, so a segment sitting on
			// whole-number coordinates matches the integer proposal.
			if (positionToAvoid[i] == randomPoint){
				randomPointIsSet = false;
			}
		}
		
		// Each retry draws a fresh point. How deep the recursion goes depends on how many tiles
		// the snakes cover.
		if (randomPointIsSet == false) {
			_setRandomPoint();
		}
	}
	
	//Create Objects
	public void _createFood(){
		// The chosen tile comes back only through the shared createPosX_Rand and createPosY_Rand
		// fields, so it must be read right after this call.
		_setRandomPoint();
		
		_createFoodSprite(createPosX_Rand, createPosY_Rand);
		
		Food.Add(newFood);
		// Raised after the item is added, so the next food gets a new ID.
		foodCount ++;
	}
	
	/// <summary>
	/// Draws a type with equal chance per type, places it on a free tile and appends it. objectType
	/// is set only after the add, and _collision later reads it to decide what a pickup does.
	/// </summary>
	public void _createPowerup() {
		
		// Each powerup type owns a block of five consecutive values of this roll, 1 to 25.
		int powerupRandom = Random.Range(1, 26);
		string powerupType = "Double Food";
		
		_setRandomPoint();
		
		switch (powerupRandom){
		case 1:case 2:case 3:case 4:case 5:
			powerupType = "Double Food";
		break;
		case 6: case 7: case 8: case 9: case 10:
			powerupType = "Land Mine";
			break;
		case 11: case 12: case 13: case 14: case 15:
			powerupType = "Rocket";
			break;
		case 16: case 17: case 18: case 19: case 20:
			powerupType = "Ghost";
			break;
		case 21: case 22: case 23: case 24: case 25:
			powerupType = "Snake Eyes";
			break;
		}
		
		_createPowerupSprite (powerupType, createPosX_Rand, createPosY_Rand);
		
		Powerup.Add(newPowerup);
		
		//Set variable of object type for just made powerup:
		Powerup[Powerup.Count - 1].objectType = powerupType;
	}
	
	//Delete Objects
	public void _removeFood(string requestID) {
		// Linear scan by ID. When IDs repeat the last match wins, and an unknown ID changes
		// nothing. The sprite GameObject is destroyed before the entry leaves the list.
		int requestedID = -1;
		
		for (int scanID = 0; scanID < Food.Count; scanID++){
			if (Food[scanID].objectID == requestID) {
				requestedID = scanID;
			}
		}
		
		if (requestedID >= 0) {
			Destroy (Food[requestedID].sprite);
			Food.RemoveAt(requestedID);
		}
	}
	
	/// <summary>
	/// Same lookup as _removeFood over Objects. Because an unknown or already removed ID is
	/// ignored, duplicate IDs in objectsToRemove_List do no harm.
	/// </summary>
	public void _removeObject(string requestID) {
		int requestedID = -1;
		
		for (int scanID = 0; scanID < Objects.Count; scanID++){
			if (Objects[scanID].objectID == requestID) {
				requestedID = scanID;
			}
		}
		
		if (requestedID >= 0) {
			Destroy (Objects[requestedID].sprite);
			Objects.RemoveAt(requestedID);
		}
	}
	
	/// <summary>
	/// Runs once per tick after _collision. Removal is by ID, so the order of the walk does not
	/// matter. The list is cleared so that no ID is processed again on the next tick.
	/// </summary>
	public void _removeObject_List() {
		if (objectsToRemove_List.Count > 0) {
			for (int list = objectsToRemove_List.Count - 1; list >= 0; list--) {
				_removeObject (objectsToRemove_List[list]);
			}
		}
		
		objectsToRemove_List.Clear ();
	}
	
	/// <summary>
	/// Same lookup as _removeFood over Powerup. Only IDs from index 1 up are ever queued, so the
	/// dummy at 0 stays.
	/// </summary>
	public void _removePowerup(string requestID) {
		int requestedID = -1;
		
		for (int scanID = 0; scanID < Powerup.Count; scanID++){
			if (Powerup[scanID].objectID == requestID) {
				requestedID = scanID;
			}
		}


		if (requestedID >= 0) {
			Destroy (Powerup[requestedID].sprite);
			Powerup.RemoveAt(requestedID);
		}
	}
	
	/// <summary>
	/// Deferred counterpart of _removePowerup, flushed once per tick after _collision, like
	/// _removeObject_List.
	/// </summary>
	public void _removePowerup_List() {
		if (powerupsToRemove_List.Count > 0) {
			for (int list = powerupsToRemove_List.Count - 1; list >= 0; list--) {
				_removePowerup (powerupsToRemove_List[list]);
			}
		}
		
		powerupsToRemove_List.Clear ();
	}
	
	//DNA CLASH Modifications
	
	//Cut Snake Tail...
	public void _cutPlayerSnake (int cuttedPlayer, int cutIndex){
		
		// Removes every segment from the tail down to cutIndex inclusive and keeps 0 to cutIndex -
		// 1. With 8 segments and cutIndex 3 it removes 7, 6, 5, 4 and 3, leaving the head and two
		// segments. Callers pass only cutIndex > 0, so the head stays. Player 1 means Red; any
		// other value means Blue.
		int snakeLength;
		
		if (cuttedPlayer == 1){
			snakeLength = RedSnake.Count - 1;
			
			// Walking from the end means each RemoveAt takes the last element and never shifts an
			// index the loop still has to visit.
			for (cutFctnLoop = snakeLength; cutFctnLoop >= cutIndex; cutFctnLoop--){
				Destroy (RedSnake[cutFctnLoop].sprite);
				RedSnake.RemoveAt(cutFctnLoop);
			}
		} else {
			snakeLength = BlueSnake.Count - 1;
			
			for (cutFctnLoop = snakeLength; cutFctnLoop >= cutIndex; cutFctnLoop--){
				Destroy (BlueSnake[cutFctnLoop].sprite);
				BlueSnake.RemoveAt(cutFctnLoop);
			}
		}
		
	}
	
	//End Game
	//Death Function
	public void _killPlayer (int killedPlayer) {
		
		// The check reads the stored round before any increment below. A stored 0, which is also
		// what a missing key returns, passes, as do 6, 12 and so on.
		if(PlayerPrefs.GetInt("gameStat_Round") % 6 == 0) {
			ShowAd();
		}
		
		//Stop the Game...
		isPlaying = false;
		
		// Both snakes stop, whoever died. Later checks in the same _collision pass that need
		// player2Data.isAlive are skipped.
		player1Data.isAlive = false;
		player2Data.isAlive = false;
		
		// Solo has no rounds and goes straight to the final result.
		if (PlayerPrefs.GetString("GameMode") == "Solo"){
			
			_calculateRounds (killedPlayer);
			
		} else {
			//Add 1 round...
			int roundCheck = PlayerPrefs.GetInt("gameStat_Round") + 1;
			// The incremented round is saved first. Once it exceeds set_Rounds the match ends:
			// with set_Rounds 3 and a stored 3, this death makes 4 and _calculateRounds takes
			// over.
			PlayerPrefs.SetInt("gameStat_Round", roundCheck);
			
			//If any snake wins
			if (roundCheck > PlayerPrefs.GetInt("set_Rounds")){
				_calculateRounds (killedPlayer);
				
			} else {
				
				string roundCheck_String;
				
				// Code 1 (Red died) scores for Blue, code 2 scores for Red, and any other code,
				// such as 3 for heads meeting, scores nothing.
				if (killedPlayer == 1){
					
					MainGameText.mgTextInstance._setHeadline ("Blue Snake gets a point!");
					
					roundCheck = PlayerPrefs.GetInt("gameStat_BlueRounds") + 1;
					PlayerPrefs.SetInt("gameStat_BlueRounds", roundCheck);
					
					roundCheck_String = roundCheck.ToString();
					
					MainGameText.mgTextInstance.score_Blue1.text = roundCheck_String;
					MainGameText.mgTextInstance.score_Blue2.text = roundCheck_String;
				
					// Shows the round number just saved, that is, the round about to be played.
					roundCheck = PlayerPrefs.GetInt("gameStat_Round");
					roundCheck_String = "Round " + roundCheck.ToString();
					
					MainGameText.mgTextInstance.score_Round1.text = roundCheck_String;
					MainGameText.mgTextInstance.score_Round2.text = roundCheck_String;
					
				} else if (killedPlayer == 2){
					
					MainGameText.mgTextInstance._setHeadline ("Red Snake gets a point!");
					
					roundCheck = PlayerPrefs.GetInt("gameStat_RedRounds") + 1;
					PlayerPrefs.SetInt("gameStat_RedRounds", roundCheck);
					
					roundCheck_String = roundCheck.ToString();
					
					MainGameText.mgTextInstance.score_Red1.text = roundCheck_String; //Get top point counter
					MainGameText.mgTextInstance.score_Red2.text = roundCheck_String; //Get score for in-game counter
					
					roundCheck = PlayerPrefs.GetInt("gameStat_Round");
					roundCheck_String = "Round " + roundCheck.ToString();
					
					MainGameText.mgTextInstance.score_Round1.text = roundCheck_String;
					MainGameText.mgTextInstance.score_Round2.text = roundCheck_String;
					
				} else {
					
					MainGameText.mgTextInstance._setHeadline ("No Score!");
					
					roundCheck = PlayerPrefs.GetInt("gameStat_Round");
					roundCheck_String = "Round " + roundCheck.ToString();
					
					MainGameText.mgTextInstance.score_Round1.text = roundCheck_String;
					MainGameText.mgTextInstance.score_Round2.text = roundCheck_String;
					
				}
				
				//SFX...
				Sounds.Instance_SND._playSound (8);
				
				// Setting timeRound makes Update reload the "Reset" scene five seconds later to
				// start the next round.
				MainGameText.mgTextInstance._setSubline ("Next round in 5 seconds...");
				timeRound = 5.0f;
			}
			
		}
	}
	
	/// <summary>
	/// Ends the game. In Solo it compares the length without the head against the stored high
	/// score, which only a strictly greater length replaces. In the two-snake modes it awards the
	/// last round's point, compares the round totals and shows both lengths. It sets no timer; the
	/// reset canvas, or the space key in _controls once isPlaying is false, leads on.
	/// </summary>
	public void _calculateRounds (int killedPlayer){
		
		// The head is not counted, matching the Solo score shown while playing.
		int redLength = RedSnake.Count - 1;
		int blueLength = 0;
		
		string roundWinCheck_String;
		int roundWinCheck = 0;
		
		if (PlayerPrefs.GetString("GameMode") == "Solo"){
			
			MainGameText.mgTextInstance._setHeadline ("Game Over");
			
			// A tie with the stored high score does not count as a new one.
			if (redLength > PlayerPrefs.GetInt("gameStat_HighScore")){
				MainGameText.mgTextInstance._setSubline ("Congratulations! You got the new high score!");
				
				//SFX...
				Sounds.Instance_SND._playSound (4);
				
				PlayerPrefs.SetInt("gameStat_HighScore", RedSnake.Count - 1);
				
			} else {
				MainGameText.mgTextInstance._setSubline ("Better luck next time...");
				
				//SFX...
				Sounds.Instance_SND._playSound (10);
				
			}
			
			resetCanvas.gameObject.SetActive(true); //This gonnar run to the "Reset";
			
		} else {
			//Get Rounds
			
			if (killedPlayer == 1){
				// The final point is saved before the comparison below reads the totals. Code 3
				// (heads meeting) scores nothing, as in every other round.
				roundWinCheck = PlayerPrefs.GetInt("gameStat_BlueRounds") + 1;
				PlayerPrefs.SetInt("gameStat_BlueRounds", roundWinCheck);
				roundWinCheck_String = roundWinCheck.ToString();
				
				MainGameText.mgTextInstance.score_Blue1.text = roundWinCheck_String;
				MainGameText.mgTextInstance.score_Blue2.text = roundWinCheck_String;
			} else if (killedPlayer == 2){
				roundWinCheck = PlayerPrefs.GetInt("gameStat_RedRounds") + 1;
				PlayerPrefs.SetInt("gameStat_RedRounds", roundWinCheck);
				roundWinCheck_String = roundWinCheck.ToString();
				
				MainGameText.mgTextInstance.score_Red1.text = roundWinCheck_String;
				MainGameText.mgTextInstance.score_Red2.text = roundWinCheck_String;
			}
					
			//Compare Rounds...
			if (PlayerPrefs.GetInt("gameStat_BlueRounds") > PlayerPrefs.GetInt("gameStat_RedRounds")){
				MainGameText.mgTextInstance._setHeadline ("Blue Snake Wins!");
				
				//SFX...
				Sounds.Instance_SND._playSound (6);
				
			} else if (PlayerPrefs.GetInt("gameStat_BlueRounds") < PlayerPrefs.GetInt("gameStat_RedRounds")){
				MainGameText.mgTextInstance._setHeadline ("Red Snake Wins!");
				
				//SFX...
				Sounds.Instance_SND._playSound (6);
				
			} else {
				MainGameText.mgTextInstance._setHeadline ("It's a tie!");
				
			}
			
			//Get Snake Lengths...
			// BlueSnake exists only in the two-snake modes, so in Solo it may be null.
			if (BlueSnake != null && BlueSnake.Count > 0){
				blueLength = BlueSnake.Count - 1;
			}
			
			MainGameText.mgTextInstance._setSubline ("Red's length: " + redLength + "\nBlue's length: " + blueLength);
			resetCanvas.gameObject.SetActive(true); //This gonnar run to the "Reset";
			
		}
	}
	
	//Use Powerups
	public void _usePowerup (int usePOW_Player){
		// 1 uses Red's powerup; any other value uses Blue's. Each branch spends one charge through
		// _setPowerupCount(amount, player) before acting. The "Land Mine", "Rocket" and "Ghost"
		// names are tested, so Double Food or "NONE" does nothing here.
		if (usePOW_Player == 1){
			// The mine is dropped on the tail's tile. Marked "Live Land Mine", it later ends the
			// round for any head that enters that tile.
			if (player1Data.powerup == "Land Mine" && player1Data.powerupCount > 0){
				_setPowerupCount (1,1);
				
				newObjects = ObjectSprites.Instance_objSprites._createObjectSprite ("Land Mine", "left", RedSnake[RedSnake.Count - 1].tilePosX, RedSnake[RedSnake.Count - 1].tilePosY); //Creates an "Object" function inside "ObjectSprites.cs"...
				Objects.Add (newObjects);
				Objects[Objects.Count - 1].objectType = "Live Land Mine";
				
				//SFX...
				Sounds.Instance_SND._playSound (5);
				
			} else if (player1Data.powerup == "Rocket" && player1Data.powerupCount > 0){
				_setPowerupCount (1,1);
				
				// The rocket starts on the head tile with the head's facing and is moved once at
				// once, so it begins a tile ahead. canMove lets Update move it twice per tick from
				// then on.
				newObjects = ObjectSprites.Instance_objSprites._createObjectSprite ("Rocket", RedSnake[0].facingDirection, RedSnake[0].tilePosX, RedSnake[0].tilePosY); //Creates an "Object" function inside "ObjectSprites.cs"...
				Objects.Add (newObjects);
				Objects[Objects.Count - 1].objectType = "Live Rocket";
				Objects[Objects.Count - 1].facingDirection = RedSnake[0].facingDirection;
				Objects[Objects.Count - 1].canMove = true;
				
				Objects[Objects.Count - 1]._moveThisUnit (1);
				
				//SFX...
				Sounds.Instance_SND._playSound (7);
				
			} else if (player1Data.powerup == "Ghost" && player1Data.powerupCount > 0){
				// Ghost moves the other player's powerup across. Blue holding Land Mine with 2:
				// Red's Ghost charge goes 1 to 0 ("NONE"), _setPowerup gives Red Land Mine with
				// its default 2, then Blue's count drops by its own 2 to 0, so Blue becomes
				// "NONE".
				_setPowerupCount (1,1);
				
				if (player2Data.isAlive == true){
					_setPowerup (1, player2Data.powerup); //Make a copy from other player
					_setPowerupCount (player2Data.powerupCount, 2); //Make a copy from other player
				
					sfxHandler.Instance_sfxHndlr._sfxCreate ("GhostRev", new Vector2(BlueSnake[0].tilePosX, BlueSnake[0].tilePosY), 0.7f);
				}
				
				//SFX...
				Sounds.Instance_SND._playSound (3);
				
				sfxHandler.Instance_sfxHndlr._sfxCreate ("Ghost", new Vector2(RedSnake[0].tilePosX, RedSnake[0].tilePosY), 0.7f);
			}
		} else {
		
			if (player2Data.powerup == "Land Mine" && player2Data.powerupCount > 0){
				_setPowerupCount (1,2);
				
				newObjects = ObjectSprites.Instance_objSprites._createObjectSprite ("Land Mine", "left", BlueSnake[BlueSnake.Count - 1].tilePosX, BlueSnake[BlueSnake.Count - 1].tilePosY); //Creates an "Object" function inside "ObjectSprites.cs"...
				Objects.Add (newObjects);
				Objects[Objects.Count - 1].objectType = "Live Land Mine";
				
				//SFX...
				Sounds.Instance_SND._playSound (5);
				
			} else if (player2Data.powerup == "Rocket" && player2Data.powerupCount > 0){
				_setPowerupCount (1,2);
				
				newObjects = ObjectSprites.Instance_objSprites._createObjectSprite ("Rocket", BlueSnake[0].facingDirection, BlueSnake[0].tilePosX, BlueSnake[0].tilePosY); //Creates an "Object" function inside "ObjectSprites.cs"...
				Objects.Add (newObjects);
				Objects[Objects.Count - 1].objectType = "Live Rocket";
				Objects[Objects.Count - 1].facingDirection = BlueSnake[0].facingDirection;
				Objects[Objects.Count - 1].canMove = true;
				
				Objects[Objects.Count - 1]._moveThisUnit (1);
				
				//SFX...
				Sounds.Instance_SND._playSound (7);
				
			} else if (player2Data.powerup == "Ghost" && player2Data.powerupCount > 0){
				// Blue's Ghost has the same effect in reverse: Blue gets Red's powerup type with
				// its default charges, and Red's count drops by itself to 0, which sets Red to
				// "NONE".
				_setPowerupCount (1,2);
				
				if (player2Data.isAlive == true){
					_setPowerup (2, player1Data.powerup); //Make a copy from other player
					_setPowerupCount (player1Data.powerupCount, 1); //Make a copy from other player
				}
				
				//SFX...
				Sounds.Instance_SND._playSound (3);
				
				sfxHandler.Instance_sfxHndlr._sfxCreate ("Ghost", new Vector2(RedSnake[0].tilePosX, RedSnake[0].tilePosY), 0.7f);
				sfxHandler.Instance_sfxHndlr._sfxCreate ("GhostRev", new Vector2(BlueSnake[0].tilePosX, BlueSnake[0].tilePosY), 0.7f);
			}
		}
	}
	
	//Increase Or Decrease Powerup...
	public void _setPowerupCount (int setPOWCnt_Decreament, int setPOWCnt_Player){
		// Subtracts the first argument from the player's count (a negative value would add) and
		// shows the result. At 0 or below the powerup becomes "NONE" through _setPowerup, which
		// also resets the count to 0.
		if (setPOWCnt_Player == 1){
			player1Data.powerupCount = player1Data.powerupCount - setPOWCnt_Decreament;
			MainGameText.mgTextInstance.score_PWRCount1.text = player1Data.powerupCount.ToString();
			if (player1Data.powerupCount <= 0){
				_setPowerup (1, "NONE");
			}
		} else {
			player2Data.powerupCount = player2Data.powerupCount - setPOWCnt_Decreament;
			MainGameText.mgTextInstance.score_PWRCount2.text = player2Data.powerupCount.ToString();
			if (player2Data.powerupCount <= 0){
				_setPowerup (2, "NONE");
			}
		}
	}
	
	
	//Control Function
	private void _controls(){
		
		// A snake cut down to its head has no neck, so the head itself stands in for it.
		int redNeck = (RedSnake.Count > 1) ? 1 : 0;
		// The null test lets this run in Solo, where BlueSnake is not built.
		int blueNeck = (BlueSnake != null && BlueSnake.Count > 1) ? 1 : 0;
		
		// Red reads the stored bindings with GetKeyDown, so one press gives one turn. A turn is
		// refused if it opposes the head or the neck. Moving right and pressing up, then left,
		// within one tick gives head "up" and neck still "right", so the left turn is refused.
		if (isAndroid == false){
			//Move Up...
			if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyRed_Up")) && RedSnake[0].facingDirection != "down" && RedSnake[redNeck].facingDirection != "down"){
				RedSnake[0]._changeFacing ("up");
			}//First checks for key down, and then it looks if the snake is not going down, which cause "death" in a game...
			//As it's easy to kill player with last control, a secondary checking (1st body part) is performed to prevent auto-kill.
			
			//Move Left...
			else if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyRed_Left")) && RedSnake[0].facingDirection != "right" && RedSnake[redNeck].facingDirection != "right"){
				RedSnake[0]._changeFacing ("left");
			}
			
			//Move Down...
			else if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyRed_Down")) && RedSnake[0].facingDirection != "up" && RedSnake[redNeck].facingDirection != "up"){
				RedSnake[0]._changeFacing ("down");
			}
			
			//Move Right...
			else if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyRed_Right")) && RedSnake[0].facingDirection != "left" && RedSnake[redNeck].facingDirection != "left"){
				RedSnake[0]._changeFacing ("right");
			}
			
			///////////////////////
			
			if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyRed_Pow")) && player1Data.isAlive == true ){
				// Fires only on the press frame, and only while Red is alive.
				_usePowerup (1);
			}
			
			///////////////////////
			
			if (player2Data.isAlive == true && PlayerPrefs.GetInt("gameStat_isAI") != 1){
			
				//Move Up...
				if ( Input.GetKey ("up") && BlueSnake[0].facingDirection != "down" && BlueSnake[blueNeck].facingDirection != "down"){
					// Blue steering reads the arrow keys by name with GetKey, so a held key is
					// applied again on every frame. The reversal tests match Red's.
					BlueSnake[0]._changeFacing ("up");
				}//First checks for key down, and then it looks if the snake is not going down, which cause "death" in a game...
				//As it's easy to kill player with last control, a secondary checking (1st body part) is performed to prevent auto-kill.
				
				//Move Left...
				else if ( Input.GetKey ("left") && BlueSnake[0].facingDirection != "right" && BlueSnake[blueNeck].facingDirection != "right"){
					BlueSnake[0]._changeFacing ("left");
				}
				
				//Move Down...
				else if ( Input.GetKey ("down") && BlueSnake[0].facingDirection != "up" && BlueSnake[blueNeck].facingDirection != "up"){
					BlueSnake[0]._changeFacing ("down");
				}
				
				//Move Right...
				else if ( Input.GetKey ("right") && BlueSnake[0].facingDirection != "left" && BlueSnake[blueNeck].facingDirection != "left"){
					BlueSnake[0]._changeFacing ("right");
				}
				
				///////////////////////
				
				if ( Input.GetKeyDown ((KeyCode)PlayerPrefs.GetInt("keyBlue_Pow")) ){
					_usePowerup (2);
				}	
				
			}
			
			///////////////////////
			
			if (Input.GetKeyDown("space") && !isPlaying){
				// After a round or game has ended, space reloads the "Reset" scene at once.
				Application.LoadLevel("Reset");
			}
			
		} else {
			
			///////////////////////
			
			if (PlayerPrefs.GetInt("gameStat_isAI") != 1 && player2Data.isAlive == true){
				// The AndroidController sets these flags and they are cleared here after handling,
				// even when the turn is refused, so one tap gives one attempt. All four are
				// checked in order (down, up, left, right), and each is tested against the head's
				// facing as the earlier ones left it.
				if ( AndroidController.andrCntrlInstance.isPressed_blueDown == true){//Down
					if(BlueSnake[0].facingDirection != "up" && BlueSnake[blueNeck].facingDirection != "up"){
						BlueSnake[0]._changeFacing ("down");
					}
					
					AndroidController.andrCntrlInstance.isPressed_blueDown = false;
				}
				
				if ( AndroidController.andrCntrlInstance.isPressed_blueUp == true){//Up
					if(BlueSnake[0].facingDirection != "down" && BlueSnake[blueNeck].facingDirection != "down"){
						BlueSnake[0]._changeFacing ("up");
					}
					
					AndroidController.andrCntrlInstance.isPressed_blueUp = false;
				}
				
				if ( AndroidController.andrCntrlInstance.isPressed_blueLeft == true){//Left
					if(BlueSnake[0].facingDirection != "right" && BlueSnake[blueNeck].facingDirection != "right"){
						BlueSnake[0]._changeFacing ("left");
					}
					
					AndroidController.andrCntrlInstance.isPressed_blueLeft = false;
				}
				
				if ( AndroidController.andrCntrlInstance.isPressed_blueRight == true){//Right
					if(BlueSnake[0].facingDirection != "left" && BlueSnake[blueNeck].facingDirection != "left"){
						BlueSnake[0]._changeFacing ("right");
					}
					
					AndroidController.andrCntrlInstance.isPressed_blueRight = false;
				}
				
				///////////////////////
				
				if ( AndroidController.andrCntrlInstance.isPressed_bluePOW == true && player2Data.isAlive == true ){//Powerup
					
					_usePowerup (2);
					AndroidController.andrCntrlInstance.isPressed_bluePOW = false;
					
				}
			}
			
			
			///////////////////////
			
			if ( AndroidController.andrCntrlInstance.isPressed_redDown == true){//Down
				// Red's taps are handled after Blue's, under the same reversal tests using
				// redNeck.
				if(RedSnake[0].facingDirection != "up" && RedSnake[redNeck].facingDirection != "up"){
					RedSnake[0]._changeFacing ("down");
				}
				
				AndroidController.andrCntrlInstance.isPressed_redDown = false;
			}
			
			if ( AndroidController.andrCntrlInstance.isPressed_redUp == true){//Up
				if(RedSnake[0].facingDirection != "down" && RedSnake[redNeck].facingDirection != "down"){
					RedSnake[0]._changeFacing ("up");
				}
				
				AndroidController.andrCntrlInstance.isPressed_redUp = false;
			}
			
			if ( AndroidController.andrCntrlInstance.isPressed_redLeft == true){//Left
				if(RedSnake[0].facingDirection != "right" && RedSnake[redNeck].facingDirection != "right"){
					RedSnake[0]._changeFacing ("left");
				}
				
				AndroidController.andrCntrlInstance.isPressed_redLeft = false;
			}
			
			if ( AndroidController.andrCntrlInstance.isPressed_redRight == true){//Right
				if(RedSnake[0].facingDirection != "left" && RedSnake[redNeck].facingDirection != "left"){
					RedSnake[0]._changeFacing ("right");
				}
				
				AndroidController.andrCntrlInstance.isPressed_redRight = false;
			}
			
			///////////////////////
			
			if ( AndroidController.andrCntrlInstance.isPressed_redPOW == true && player1Data.isAlive == true ){//Powerup
				
				// The flag is cleared only inside this branch, together with the use.
				_usePowerup (1);
				AndroidController.andrCntrlInstance.isPressed_redPOW = false;
				
			}

		}
	}
	
	
	//AD Managers
	public void ShowAd(){
		// Unity Ads shows an ad only when one is loaded. Otherwise the call does nothing and play
		// goes on.
		if(Advertisement.IsReady()){
			Advertisement.Show(); 
		}
	}
	
	/// <summary>
	/// Runs every frame in VS AI. It rates three candidate directions (straight ahead, then the two
	/// turns) and marks a candidate blocked when four tiles ahead reaches a wall or when a body
	/// segment is close by. If straight ahead is blocked, it writes the first open turn straight
	/// into facingDirection. The segment tests use only the head's position and facing, never the
	/// candidate's scan offsets.
	/// </summary>
	public void _aiScript (){
		
		int scanWidth = 0;
		int scanHeight = 0;
		
		string [] aiPriFacing = new string[3];
		
		bool [] collisionCheck = new bool[3];
		collisionCheck[0] = true;
		collisionCheck[1] = true;
		collisionCheck[2] = true;
		
		// -1 means not yet measured. Both values persist across every segment and all three
		// candidates within one call.
		int rowGap = -1;
		int columnGap = -1;
		
		// The current facing comes first. A vertical course tries left, then right; a horizontal
		// course tries up, then down.
		switch (BlueSnake[0].facingDirection){
		//First priority is already set as current path's facing..
			case "up":
				aiPriFacing[0] = "up";
				aiPriFacing[1] = "left";
				aiPriFacing[2] = "right";
				break;
			case "down":
				aiPriFacing[0] = "down";
				aiPriFacing[1] = "left";
				aiPriFacing[2] = "right";
				break;
			case "left":
				aiPriFacing[0] = "left";
				aiPriFacing[1] = "up";
				aiPriFacing[2] = "down";
				break;
			case "right":
				aiPriFacing[0] = "right";
				aiPriFacing[1] = "up";
				aiPriFacing[2] = "down";
				break;
		}
		
		// Each candidate becomes a unit step (scanWidth, scanHeight) for the wall look-ahead
		// below.
		for (aiFacingLoop = 0; aiFacingLoop < 3; aiFacingLoop ++){
			
			switch (aiPriFacing[aiFacingLoop]){
				case "up":
					scanWidth = 0;
					scanHeight = 1;
					break;
				case "down":
					scanWidth = 0;
					scanHeight = -1;
					break;
				case "left":
					scanWidth = -1;
					scanHeight = 0;
					break;
				case "right":
					scanWidth = 1;
					scanHeight = 0;
					break;
			}	
			
			// Looks four tiles ahead against the same bounds as the wall death. Facing right at x
			// = 24 gives 28 and blocks the candidate; at x = 23 it gives 27, which is still open.
			if (BlueSnake[0].tilePosX + (scanWidth * 4) >= 28 || BlueSnake[0].tilePosX + (scanWidth * 4) <= -28 || BlueSnake[0].tilePosY + (scanHeight * 4) >= 18 || BlueSnake[0].tilePosY + (scanHeight * 4) <= -18){
				Debug.Log ("will collide to wall...");
				collisionCheck[aiFacingLoop] = false;
			}
			
			//First priority collision check
			for(aiLoop = 1; aiLoop < RedSnake.Count; aiLoop++){
				
				// A body segment within two rows of the head and one column away in the direction
				// of travel marks the candidate as blocked. columnGap keeps its last value across
				// segments.
				if(RedSnake[aiLoop].tilePosX > BlueSnake[0].tilePosX  && BlueSnake[0].facingDirection != "left"){
				
					// rowGap is the absolute vertical distance between this segment and Blue's
					// head.
					if(RedSnake[aiLoop].tilePosY > BlueSnake[0].tilePosY){
						rowGap = RedSnake[aiLoop].tilePosY - BlueSnake[0].tilePosY;
					} else {
						rowGap = BlueSnake[0].tilePosY - RedSnake[aiLoop].tilePosY;
					}
					
					if(rowGap <= 2 && rowGap > 0){
						columnGap = RedSnake[aiLoop].tilePosX - BlueSnake[0].tilePosX;
					}
				
					if(columnGap <= 1 && columnGap > 0){
						collisionCheck[aiFacingLoop] = false;
						Debug.Log ("Will collide to enemy tail...");
					}
				} else if (BlueSnake[0].facingDirection != "right") {
				
					if(RedSnake[aiLoop].tilePosY > BlueSnake[0].tilePosY){
						rowGap = RedSnake[aiLoop].tilePosY - BlueSnake[0].tilePosY;
					} else {
						rowGap = BlueSnake[0].tilePosY - RedSnake[aiLoop].tilePosY;
					}
					
					if(rowGap <= 2 && rowGap > 0){
						columnGap = BlueSnake[0].tilePosX - RedSnake[aiLoop].tilePosX;
					}
				
					if(columnGap <= 1 && columnGap > 0){
						collisionCheck[aiFacingLoop] = false;
						Debug.Log ("Will collide to enemy tail...");
					}
				}
			}
			
			// The same row and column test over Blue's own body, head excluded, with the facing
			// exclusions swapped.
			for(aiLoop = 1; aiLoop < BlueSnake.Count; aiLoop++){
				
				if(BlueSnake[aiLoop].tilePosX > BlueSnake[0].tilePosX  && BlueSnake[0].facingDirection != "right"){
				
					if(BlueSnake[aiLoop].tilePosY > BlueSnake[0].tilePosY){
						rowGap = BlueSnake[aiLoop].tilePosY - BlueSnake[0].tilePosY;
					} else {
						rowGap = BlueSnake[0].tilePosY - BlueSnake[aiLoop].tilePosY;
					}
					
					if(rowGap <= 2 && rowGap > 0){
						columnGap = BlueSnake[aiLoop].tilePosX - BlueSnake[0].tilePosX;
					}
				
					if(columnGap <= 1 && columnGap > 0){
						collisionCheck[aiFacingLoop] = false;
						Debug.Log ("Will collide to my own tail...");
					}
				} else if (BlueSnake[0].facingDirection != "left") {
				
					if(BlueSnake[aiLoop].tilePosY > BlueSnake[0].tilePosY){
						rowGap = BlueSnake[aiLoop].tilePosY - BlueSnake[0].tilePosY;
					} else {
						rowGap = BlueSnake[0].tilePosY - BlueSnake[aiLoop].tilePosY;
					}
					
					if(rowGap <= 2 && rowGap > 0){
						columnGap = BlueSnake[0].tilePosX - BlueSnake[aiLoop].tilePosX;
					}
				
					if(columnGap <= 1 && columnGap > 0){
						collisionCheck[aiFacingLoop] = false;
						Debug.Log ("Will collide to my own tail...");
					}
				}
			}
		}
		
		// Only a blocked straight-ahead leads to a turn. If both turns are blocked as well, the
		// facing stays as it is.
		if (collisionCheck[0] == false){
			Debug.Log ( collisionCheck[0]);
			
			if (collisionCheck[1]){
				BlueSnake[0].facingDirection = aiPriFacing[1];
			} else if (collisionCheck[2]){
				BlueSnake[0].facingDirection = aiPriFacing[2];
			}
			
		}
	}
	
	//Private Variables
	private bool isPlaying;
	/// <summary>
	/// Temporaries for the follow-the-leader step in Update: pastFacing saves a segment's facing
	/// before it changes, and newFacing is the facing handed down to the next segment.
	/// </summary>
	public string pastFacing;
	public string newFacing;
	public string nextFacing;
	public string nextFacing2;
	/// <summary>
	/// Index for the movement loops in Update. _collision, called inside the rocket loop, walks
	/// with collLoop instead, so the two never overwrite each other.
	/// </summary>
	private int headMoveLoop;
	private int controllerLoop;
	/// <summary>
	/// Index for the missile hit scans in Update.
	/// </summary>
	private int eventLoop1;
	private int eventLoop2;
	private int eventLoop3;
	/// <summary>
	/// Index shared by every loop in _collision.
	/// </summary>
	private int collLoop;
	/// <summary>
	/// Output of _setRandomPoint, read by _createFood and _createPowerup right after the call.
	/// </summary>
	private int createPosX_Rand;
	private int createPosY_Rand;
	/// <summary>
	/// Cleared when the candidate tile is taken, which makes _setRandomPoint try again.
	/// </summary>
	private bool randomPointIsSet;
	/// <summary>
	/// Index for the tail-first removal loop in _cutPlayerSnake.
	/// </summary>
	private int cutFctnLoop;
	/// <summary>
	/// aiLoop walks snake segments and aiFacingLoop walks the three candidates in _aiScript.
	/// </summary>
	private int aiLoop;
	private int aiFacingLoop;
}
