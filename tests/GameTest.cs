using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new player on a new launch: its own PlayerPrefs file, no web folder, nothing bought,
// signed out with no scores or achievements posted, and the round, ragdoll and camera statics reset.
public abstract class GameTest : IDisposable {
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	protected GameTest() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Environment.SetEnvironmentVariable("WEB_FOLDER", null);
		GameManager.round = 1;
		RagdollCreator.isRagdoll = false;
		BikeCamera.isStopCamera = false;
		SIS.DBManager.purchases.Clear();
		PlayGamesPlatform.Activate();
		PlayGamesPlatform services = (PlayGamesPlatform)Social.Active;
		services.SignOut();
		services.scores.Clear();
		services.achievements.Clear();
	}

	public virtual void Dispose() {
		File.Delete(prefs);
	}

	protected static MainMenuCSharp Menu { get { return Camera.main.GetComponent<MainMenuCSharp>(); } }
	protected static GameManager Ride { get { return GameObject.Find("GameManager").GetComponent<GameManager>(); } }

	protected static void Run(params string[] lines) {
		foreach (string line in lines) Host.Run(line);
	}

	// What the commands print.
	protected static string Output(params string[] lines) {
		TextWriter old = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Run(lines);
		} finally {
			Console.SetOut(old);
		}
		return output.ToString();
	}
}
