// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): sign-in and boards are
// not rebuilt. Authenticate succeeds for a local player; ReportScore and ReportProgress keep what was
// posted (the best per board) and answer true; the Show*UI calls print what is kept.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		string userName { get; }
		Texture2D image { get; }
		void Authenticate(Action<bool> callback);
	}

	/// <summary>
	/// This ISocialPlatform has only these five members, while Unity's also declares loading
	/// scores, achievements and users, and creating leaderboards and achievements.
	/// </summary>
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class Local : ISocialPlatform, ILocalUser {
		protected bool signedIn;
		public SortedDictionary<string, long> scores = new SortedDictionary<string, long>();
		public SortedDictionary<string, double> achievements = new SortedDictionary<string, double>();

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return signedIn; } }
		public string userName { get { return signedIn ? "Local Player" : ""; } }
		public Texture2D image { get { return null; } }

		public void Authenticate(Action<bool> callback) {
			signedIn = true;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			long best;
			if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			achievements[achievementID] = progress;
			callback(true);
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("Achievements: " + achievements.Count);
			foreach (KeyValuePair<string, double> a in achievements) Console.WriteLine("  " + a.Key + " " + a.Value + "%");
		}

		public void ShowLeaderboardUI() {
			Console.WriteLine("Leaderboards: " + scores.Count);
			foreach (KeyValuePair<string, long> s in scores) Console.WriteLine("  " + s.Key + " " + s.Value);
		}
	}
}

namespace UnityEngine {
	public static class Social {
		/// <summary>
		/// Active is a plain field here, where Unity has a property.
		/// </summary>
		public static ISocialPlatform Active = new Local();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}
