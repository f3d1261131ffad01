// Stand-in for the game-services plug-in (GooglePlayGames.PlayGamesPlatform): sign-in is not rebuilt.
// Activate makes it Social.Active; SignOut signs the local player out.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : Local {
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

		public static void Activate() { Social.Active = instance; }
		public void SignOut() { signedIn = false; }
	}
}
