// The host's part of the game: builds a scene and feeds it taps, swipes and tilt typed on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Starts in Menu when no scene name is given.
		Open(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				// A missing argument or an unparsable number lands here and prints the usage line.
				Command("help");
			}
		}
	}

	public static void Open(string scene)
	{
		Engine.scenes["Menu"] = Scenes.Menu;
		Engine.scenes["LoadingScene"] = Scenes.LoadingScene;
		Engine.scenes["Game"] = Scenes.Game;
		Engine.Load(scene);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "tap":
				Press(new Vector3(Number(words[1]), Number(words[2]), 0f));
				Release();
				break;
			case "swipe":
				Press(new Vector3(640f, 400f, 0f));
				// Any direction word other than up, down or left swipes right.
				Vector3 drag = words[1] == "up" ? new Vector3(0f, 200f, 0f) : words[1] == "down" ? new Vector3(0f, -200f, 0f) : words[1] == "left" ? new Vector3(-200f, 0f, 0f) : new Vector3(200f, 0f, 0f);
				// The second press reads the first press's position, so "swipe up" drags from
				// (640,400) to (640,600).
				Press(Input.mousePosition + drag);
				Release();
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(words[1]), 0f, 0f);
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "place":
				Scenes.Place(words[1], Number(words[2]), words.Length > 3 ? Number(words[3]) : 0f);
				break;
			case "screen":
				Scenes.Screen();
				break;
			default:
				Console.WriteLine("commands: tap X Y | swipe up|down|left|right | tilt X | wait S | place NAME Z [X] | screen");
				break;
		}
	}

	static float Number(string word)
	{
		// Invariant culture, so "0.5" parses the same in every locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Press(Vector3 position)
	{
		Input.mousePosition = position;
		Input.mouseHeld = true;
		Engine.Step();
	}

	static void Release()
	{
		Input.mouseHeld = false;
		Engine.Step();
	}
}
