// The host's part, as the Unity player does it: loads scenes, runs the frames (every Awake of a
// scene before any Start, Start before an object's first Update, Update each frame at 1/60 s,
// the level asked for loaded at the frame's end) and takes the typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
	public string sceneName;
	/// <summary>Every exception a script threw, as the console reported it.</summary>
	public readonly List<string> errors = new List<string>();

	readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();

	public Host()
	{
		PlayerPrefs.DeleteAll();
		Load("GameOver");
	}

	public void Load(string name)
	{
		Console.WriteLine("-- scene " + name);
		GameObject.scene.Clear();
		Application.levelToLoad = null;
		started.Clear();
		sceneName = name;
		Scenes.Build(name);
		foreach (MonoBehaviour script in Scripts())
			Call(script, "Awake");
	}

	public void Frame()
	{
		Input.keysDown.UnionWith(nextKeys);
		nextKeys.Clear();
		foreach (MonoBehaviour script in Scripts())
			if (started.Add(script))
				Call(script, "Start");
		foreach (MonoBehaviour script in Scripts())
			if (started.Contains(script))
				Call(script, "Update");
		Input.keysDown.Clear();
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	public void Wait(float seconds)
	{
		for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
			Frame();
	}

	public T Get<T>() where T : Component
	{
		return GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public void Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click": Click(argument); break;
			case "key": Key(argument); break;
			case "wait": Wait(float.Parse(argument, CultureInfo.InvariantCulture)); break;
			case "show": Console.Write(Show()); break;
			case "": break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	/// <summary>What a UI button does: calls the public method on the scene's component of that type.</summary>
	public void Click(string target)
	{
		string[] parts = target.Split('.');
		Component component = GameObject.scene.SelectMany(o => o.components)
			.FirstOrDefault(c => parts.Length == 2 && c.GetType().Name == parts[0]);
		MethodInfo method = component == null ? null : component.GetType().GetMethod(parts[1], Type.EmptyTypes);
		if (method == null)
			Console.WriteLine("no button for " + target + " in " + sceneName);
		else
			Call(component, parts[1]);
	}

	public void Key(string name)
	{
		KeyCode key;
		if (Enum.TryParse(name, true, out key))
			nextKeys.Add(key);
		else
			Console.WriteLine("unknown key: " + name);
	}

	public string Show()
	{
		StringBuilder text = new StringBuilder("scene " + sceneName + "\n");
		foreach (GameObject shown in GameObject.scene.Where(o => o.activeSelf))
		{
			Text uiText = shown.GetComponent<Text>();
			GUIText guiText = shown.GetComponent<GUIText>();
			Image image = shown.GetComponent<Image>();
			if (uiText != null || guiText != null)
				text.AppendLine(shown.name + ": " + (uiText != null ? uiText.text : guiText.text));
			else if (image != null)
				text.AppendLine(shown.name + ": [" + (image.material == null ? "" : image.material.name) + "]");
			else if (shown.GetComponent<MonoBehaviour>() == null)
				text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}{1} ({2:0.##}, {3:0.##})", shown.name,
					shown.tag == "Untagged" ? "" : " [" + shown.tag + "]", shown.transform.position.x, shown.transform.position.y));
		}
		return text.ToString();
	}

	IEnumerable<MonoBehaviour> Scripts()
	{
		return GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
	}

	/// <summary>Calls a script's method, public or not; an exception is reported and play goes on.</summary>
	void Call(Component script, string methodName)
	{
		MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
		if (method == null)
			return;
		try
		{
			method.Invoke(script, null);
		}
		catch (TargetInvocationException thrown)
		{
			string report = "Exception in " + script.GetType().Name + "." + methodName + ": " + thrown.InnerException;
			errors.Add(report);
			Console.WriteLine(report);
		}
	}
}
