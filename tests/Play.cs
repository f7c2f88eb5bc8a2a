using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh start of the game on a prefs file of its own, played through example/'s
/// scenes and typed commands.
/// </summary>
public abstract class Play
{
	static readonly string path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", path);
		File.Delete(path);
		Engine.Out = output;
		// A new process would start the scripts' statics from their defaults.
		foreach (Type type in typeof(MainMenu).Assembly.GetTypes().Where(t => t.Namespace == null && t.IsSubclassOf(typeof(MonoBehaviour))))
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	/// <summary>What the phone has saved before the game starts, as key=value lines.</summary>
	protected static void Saved(params string[] lines)
	{
		File.WriteAllLines(path, lines);
	}

	protected static void Open(string scene)
	{
		Host.Open(scene);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Do(command);
	}

	protected static GameObject Object(string name)
	{
		return Host.Find(name);
	}

	protected static bool Shown(string name)
	{
		return Host.Find(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		return Host.Find(name).GetComponent<Text>().text;
	}

	protected static float Fill(string name)
	{
		return Host.Find(name).GetComponent<Image>().fillAmount;
	}

	/// <summary>What the game printed so far; Take also forgets it.</summary>
	protected string Printed
	{
		get { return output.ToString(); }
	}

	protected string Take()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}
}
