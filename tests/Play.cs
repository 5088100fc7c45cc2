// Plays the example's own scenes by its typed commands, from a clean slate of saved values.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>Clears the saved values, sets the given ones ("key=value", a number saved as int) and loads the scene.</summary>
	public static void Fresh(string scene, params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (string pref in prefs)
		{
			string[] kv = pref.Split('=');
			int number;
			if (int.TryParse(kv[1], out number))
			{
				PlayerPrefs.SetInt(kv[0], number);
			}
			else
			{
				PlayerPrefs.SetString(kv[0], kv[1]);
			}
		}
		Time.timeScale = 1;
		Input.axes.Clear();
		Engine.exceptions.Clear();
		Example.Start(scene);
	}

	/// <summary>Runs the commands; no script may throw on the way.</summary>
	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Example.Run(command);
		}
		Assert.Empty(Engine.exceptions);
	}

	public static GameObject Obj(string name) { return Example.Named(name); }
	public static bool Shown(string name) { return Obj(name).activeInHierarchy; }
	public static string Label(string name) { return Obj(name).GetComponent<Text>().text; }
}
