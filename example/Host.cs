using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using CoverShooter;
using TouchControlsKit;

/// <summary>
/// The Unity player's part: opens a scene of the build list, runs frames, and carries out what a
/// player does, one typed command at a time.
/// </summary>
public static class Host
{
	/// <summary>Starts the game at the scene named (or numbered) and runs its first frame.</summary>
	public static void Open(string scene)
	{
		Scenes.Install();
		int index;
		Engine.Open(int.TryParse(scene, out index) ? index : Engine.SceneIndex(scene));
		Settle();
	}

	/// <summary>Runs a frame, and one more when it loaded a scene, so that the new scene has started.</summary>
	static void Settle()
	{
		if (Engine.Frame())
			Engine.Frame();
	}

	public static GameObject Find(string name)
	{
		GameObject g = Engine.Objects.FirstOrDefault(o => o.name == name);
		if (g == null)
			throw new ArgumentException("no object " + name);
		return g;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	public static void Do(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0])
		{
		case "press":
			Press(w[1], w.Length > 2 ? (int?)int.Parse(w[2]) : null);
			break;
		case "wait":
			for (int i = (int)Math.Round(Number(w[1]) / Engine.Step); i > 0 && !Engine.QuitRequested; i--)
				Engine.Frame();
			return;
		case "axis":
			InputManager.SetAxis(w[1], w[2], Number(w[3]));
			break;
		case "button":
			InputManager.SetButton(w[1], w[2] == "on");
			break;
		case "health":
			Find(w[1]).GetComponent<CharacterHealth>().Health = Number(w[2]);
			break;
		case "move":
			Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
			break;
		case "activate":
			Find(w[1]).SetActive(true);
			break;
		case "slide":
			Find(w[1]).GetComponent<Slider>().value = Number(w[2]);
			break;
		case "look":
			Look();
			return;
		case "prefs":
			foreach (string pref in System.IO.File.Exists(PrefsPath) ? System.IO.File.ReadAllLines(PrefsPath) : new string[0])
				Engine.Out.WriteLine(pref);
			return;
		default:
			throw new ArgumentException("unknown command " + w[0]);
		}
		Settle();
	}

	static string PrefsPath
	{
		get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; }
	}

	/// <summary>A button press: the public method of the active component of that type.</summary>
	static void Press(string target, int? argument)
	{
		string[] parts = target.Split('.');
		Behaviour component = Engine.Objects.Where(g => g.activeInHierarchy)
			.SelectMany(g => g.GetComponents<Behaviour>()).FirstOrDefault(b => b.GetType().Name == parts[0] && b.enabled);
		if (component == null)
			throw new ArgumentException("no active " + parts[0]);
		MethodInfo method = component.GetType().GetMethod(parts[1]);
		if (method == null)
			throw new ArgumentException("no method " + target);
		method.Invoke(component, argument == null ? null : new object[] { argument.Value });
	}

	/// <summary>The screen as text: the active objects of the scene with their texts, fills and values.</summary>
	static void Look()
	{
		Engine.Out.WriteLine("scene " + Application.loadedLevel + " " + Engine.Scenes[Application.loadedLevel].Key.Split(' ')[0]);
		foreach (GameObject g in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string shown = g.name;
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			Slider slider = g.GetComponent<Slider>();
			CharacterHealth health = g.GetComponent<CharacterHealth>();
			if (text != null)
				shown += " \"" + text.text + "\"" + (text.color.Equals(Color.white) ? "" : " " + text.color);
			if (image != null)
				shown += " fill " + image.fillAmount.ToString("0.##") + (image.sprite == null ? "" : " " + image.sprite.name) + (image.color.Equals(Color.white) ? "" : " " + image.color);
			if (slider != null)
				shown += " value " + slider.value.ToString("0.##");
			if (health != null)
				shown += " health " + health.Health;
			if (g.transform.position.ToString() != new Vector3().ToString())
				shown += " at " + g.transform.position;
			if (g.transform.eulerAngles.ToString() != new Vector3().ToString())
				shown += " turned " + g.transform.eulerAngles;
			foreach (Behaviour b in g.GetComponents<Behaviour>())
				if (!b.enabled)
					shown += " (" + b.GetType().Name + " off)";
			Engine.Out.WriteLine("  " + shown);
		}
	}
}
