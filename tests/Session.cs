using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A player session as a user runs it: started with build flags, driven by typed commands, read
// from what it prints. Each test gets its own PlayerPrefs file.
public class Session
{
	public readonly string Prefs = Path.Combine(Path.GetTempPath(), "safari-prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	StringWriter output;

	public Session(params string[] args) { Start(args); }

	// Starts the player (again), keeping this session's saves.
	public void Start(params string[] args)
	{
		PlayerPrefs.path = Prefs;
		output = new StringWriter();
		Engine.output = output;
		Player.Start(args);
	}

	// Runs the commands, one a line, and returns what they printed.
	public string Run(string commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in commands.Split('\n')) Player.Command(line.Trim());
		Assert.Empty(Engine.errors);
		return output.ToString().Substring(from);
	}

	public string All { get { return output.ToString(); } }

	// From the loader through the menu's Play (press: click, or tap on touch) into the round, with
	// the shop's items N bought, once it has faded in: the round's script on SafariMainLoop.
	public T Play<T>(string press, params int[] bought) where T : Component
	{
		foreach (int n in bought) PlayerPrefs.SetInt("ShopSQBought" + n, 1);
		Run("frames 30\n" + press + " MenuPlayButtonImage");
		for (int i = 0; i < 200 && !Engine.loaded.Contains("SafariMainBundleScene"); i++) Run("frames 1");
		Run("frames 61");
		return Script<T>("SafariMainLoop");
	}

	public static T Script<T>(string objectName) where T : Component
	{
		return GameObject.Find(objectName).GetComponent<T>();
	}
}
