// Builds each scene's objects in code, as the Unity scenes hold them. Missing art is a blank
// placeholder: every prefab, material and clip field that a script leaves unassigned gets an
// empty object named after its field; prefabs stay out of the scene, so Find never returns them.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build adds objects to GameObject.scene just after Host.Load has cleared it. Host then calls
/// Awake on every active script found there, so any object a script looks up in Awake must be built
/// in the same case.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		// A name with no case builds nothing, which leaves an empty scene.
		switch (name)
		{
			case "GameOver":
				// The score field is wired by hand to a GUIText on its own object, named "Score".
				Script<GameOverScript>().score = new GameObject("Score").AddComponent<GUIText>();
				Script<MainMenuButtons>();
				break;

			// The labels start with the default texts. The rule buttons rewrite them later.
			case "SetRules":
				Script<SetRules>();
				Script<SetPowerup>();
				Script<PowerupText>();
				Label("Text_NewPowerup", "Powerups = ON");
				Label("Text_NewDifficulty", "Difficulty = NORMAL");
				Label("Text_NewRounds", "Rounds = 10");
				Label("Text_NewTheme", "Theme = Retro");
				Label("Text_NewEvents", "Events = ON");
				break;

			case "Options":
				// The image gets the placeholder material that Script puts into Options'
				// powerupMAT_DoubleFood field, and that material is named after the field.
				Image picture = new GameObject("PowerupTexture").AddComponent<Image>();
				Label("Title", "Double Food");
				Label("Desc", "Double the growth of your Snake for each food you eat.");
				picture.material = Script<Options>().powerupMAT_DoubleFood;
				Script<ChangeButtonScr>();
				break;

			case "MainGame":
				MainGame game = Script<MainGame>();
				// Script fills only GameObject, Material and AudioClip fields, so the Canvas and
				// Text fields are set here.
				game.androidCanvas = new GameObject("AndroidCanvas").AddComponent<Canvas>();
				game.resetCanvas = new GameObject("ResetCanvas").AddComponent<Canvas>();
				game.pauseCanvas = new GameObject("PauseCanvas").AddComponent<Canvas>();
				MainGameText texts = Script<MainGameText>();
				texts.Headline1 = Label("Headline1", " ");
				texts.Headline2 = Label("Headline2", " ");
				texts.Subline1 = Label("Subline1", " ");
				texts.Subline2 = Label("Subline2", " ");
				// Each HUD label is built once per side prefix, so a name such as RedUI_RedScore
				// is unique and Find returns it.
				foreach (string side in new[] { "RedUI_", "BlueUI_" })
				{
					Label(side + "RedScore", "0");
					Label(side + "BlueScore", "0");
					Label(side + "RoundNum", "Round 1");
					Label(side + "POWCount", "0");
					Label(side + "VS", "VS");
					Label(side + "ControlLoc", "Your controls");
					new GameObject(side + "POWIcon").AddComponent<Image>();
				}
				Script<ObjectSprites>();
				Script<sfxHandler>();
				Script<sfxList>();
				Script<Sounds>();
				Script<Events>();
				foreach (string button in new[] { "RedUp", "RedDown", "RedLeft", "RedRight" })
					new GameObject(button).AddComponent<Button>();
				Script<AndroidController>();
				Script<UI_PowerupIcons>();
				break;

			case "Reset":
				Script<ResetScr>();
				break;
		}
	}

	static T Script<T>() where T : MonoBehaviour, new()
	{
		// The object takes the script type's name, so the scene lists scripts in the order built
		// here. Host runs Awake, Start and Update in that list order.
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// A field that the script's own initializer already set is kept.
			if (field.GetValue(script) != null)
				continue;
			// The prefab stays out of the scene but is tagged with its field name. Instantiate
			// copies that tag, so, for example, every copy of an sfx_Explosion01 prefab can be
			// counted by the tag sfx_Explosion01.
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, new GameObject(field.Name, false) { tag = field.Name });
			else if (field.FieldType == typeof(Material))
				field.SetValue(script, new Material { name = field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
		}
		return script;
	}

	/// <summary>
	/// The label is created active in the scene, so Find can reach it by name.
	/// </summary>
	static Text Label(string name, string text)
	{
		Text label = new GameObject(name).AddComponent<Text>();
		label.text = text;
		return label;
	}
}
