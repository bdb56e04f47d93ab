// Test helper: opens a scene of the example on fresh PlayerPrefs and drives it with the example's commands.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	StringWriter output = new StringWriter();

	public Play(string scene, Action before = null)
	{
		// State is cleared first so that `before` can seed prefs or purchases on a blank slate.
		PlayerPrefs.DeleteAll();
		GoogleIAB.purchases.Clear();
		Input.acceleration = Vector3.zero;
		if (before != null)
		{
			before();
		}
		// Output is redirected before the scene opens, so everything the scene prints lands in
		// `Out`.
		Console.SetOut(output);
		Program.Open(scene);
	}

	public string Out { get { return output.ToString(); } }

	public int Count(string text)
	{
		// Escaping makes `text` match literally, and non-overlapping occurrences are counted.
		return Regex.Matches(Out, Regex.Escape(text)).Count;
	}

	public void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Command(line);
		}
	}

	public Rect RectOf(string name)
	{
		return GameObject.Find(name).guiTexture.GetScreenRect();
	}

	public void Tap(string name)
	{
		Rect r = RectOf(name);
		// Taps the centre of the element's screen rect, formatted without decimals.
		Do(string.Format("tap {0:F0} {1:F0}", r.x + r.width / 2f, r.y + r.height / 2f));
	}
}
