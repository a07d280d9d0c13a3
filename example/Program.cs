// The host program: does the engine's part for the scripts in src/. It loads mainScene, then reads
// one line of input a frame from standard input and prints the scene and the sprites that show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static string scene;
	public static GameObject root;
	public static Dictionary<string, SpriteRenderer> sprites;

	static Program()
	{
		Screen.width = 800;
		Screen.height = 480;
		Microphone.devices = new[] { "Microphone" };
	}

	public static void Main()
	{
		Load("mainScene");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Frame(line));
		}
		if (Application.hasQuit)
		{
			Console.WriteLine("quit");
		}
	}

	/// <summary>
	/// A scene is one GameObject: mainScene holds the menu, every other level a mouth. Each
	/// SpriteRenderer field of its scripts gets a hidden sprite, as the engine fills the inspector.
	/// </summary>
	public static void Load(string level)
	{
		scene = level;
		Application.levelToLoad = null;
		Camera.main = new Camera();
		root = new GameObject();
		if (level == "mainScene")
		{
			root.AddComponent<micHandler>();
			root.AddComponent<JSUseExample>();
			root.AddComponent<PlayService>();
		}
		else
		{
			root.AddComponent<micHandler1>().audiooo = root.AddComponent<AudioSource>();
		}
		sprites = new Dictionary<string, SpriteRenderer>();
		foreach (Component component in root.components)
		{
			foreach (FieldInfo field in component.GetType().GetFields())
			{
				if (field.FieldType == typeof(SpriteRenderer))
				{
					sprites[field.Name] = new SpriteRenderer { enabled = false };
					field.SetValue(component, sprites[field.Name]);
				}
			}
		}
		root.SendMessage("Start");
		if (level == "mainScene")
		{
			((micHandler)root.components[0]).showRespectiveMouthOrSelection(0);
		}
	}

	/// <summary>
	/// Runs one frame with the input of one line (the README lists them) and returns the scene and
	/// the sprites that show. A level loaded in the frame opens after it.
	/// </summary>
	public static string Frame(string line)
	{
		string[] words = line.Split(' ');
		float[] heard = new float[735];
		switch (words[0])
		{
			case "began":
			case "moved":
			case "ended":
				Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[0], true), position = new Vector2(Number(words[1]), Number(words[2])) } };
				break;
			case "escape":
				Input.keys.Add(KeyCode.Escape);
				break;
			case "mic":
				for (int i = 0; i < heard.Length; i++)
				{
					heard[i] = i % 2 == 0 ? Number(words[1]) : -Number(words[1]);
				}
				break;
			case "click":
				GUI.click = new Vector2(Number(words[1]), Number(words[2]));
				break;
		}
		Microphone.Hear(heard);
		root.SendMessage("Update");
		root.SendMessage("OnGUI");
		string shown = scene;
		foreach (KeyValuePair<string, SpriteRenderer> sprite in sprites)
		{
			if (sprite.Value.enabled)
			{
				shown += " " + sprite.Key;
			}
		}
		Input.touches = new Touch[0];
		Input.keys.Clear();
		GUI.click = null;
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
		return shown;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
