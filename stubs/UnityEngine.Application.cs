// Stand-in for Unity's Application, PlayerPrefs and WWW (UnityEngine). PlayerPrefs are kept in a file
// (PLAYERPREFS_FILE, by default playerprefs.json in the working directory), written on each change. WWW
// reads https://host/path from WEB_FOLDER/host/path, a missing file giving a 404 error; without WEB_FOLDER
// there is no network. OpenURL prints the URL: there is no browser or store here. CaptureScreenshot
// writes a blank 1x1 PNG: there is no renderer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine {
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel(int index) { PlayerLoop.pendingLevel = index; }
		public static void Quit() { PlayerLoop.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		public static void CaptureScreenshot(string filename) {
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR42mNgAAIAAAUAAen63NgAAAAASUVORK5CYII="));
			Console.WriteLine("Screenshot: " + Path.GetFullPath(filename));
		}

		public static NetworkReachability internetReachability {
			get { return WWW.Folder == null ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
	}

	public class WWW {
		public string text = "";
		public Texture2D texture;
		public string error;

		internal static string Folder { get { return Environment.GetEnvironmentVariable("WEB_FOLDER"); } }

		// The reply is read at once; a coroutine that yields it resumes in the next frame.
		public WWW(string url) {
			if (Folder == null) return;
			Uri uri = new Uri(url);
			string path = Path.Combine(Folder, uri.Host, uri.AbsolutePath.TrimStart('/'));
			if (!File.Exists(path)) {
				error = "404 Not Found";
				return;
			}
			byte[] bytes = File.ReadAllBytes(path);
			text = Encoding.UTF8.GetString(bytes);
			// A PNG gives its own size; other bytes give Unity's 8x8 placeholder.
			bool png = bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
			texture = png ? new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20)) : new Texture2D(8, 8);
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}

	public static class PlayerPrefs {
		static string loadedPath;
		static Dictionary<string, string> values;

		public static string Path {
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json"; }
		}

		static Dictionary<string, string> Values {
			get {
				if (loadedPath != Path) {
					loadedPath = Path;
					values = File.Exists(loadedPath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedPath)) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		static void Set(string key, string value) {
			Values[key] = value;
			Save();
		}

		static void Save() {
			File.WriteAllText(loadedPath, JsonSerializer.Serialize(values));
		}

		static string Get(string key, string type) {
			string value;
			return Values.TryGetValue(key, out value) && value.StartsWith(type) ? value.Substring(2) : null;
		}

		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, "i:"); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, "f:"); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void DeleteKey(string key) {
			Values.Remove(key);
			Save();
		}

		public static void DeleteAll() {
			Values.Clear();
			Save();
		}

		// Every key with its value, for the host's prefs command.
		public static IEnumerable<KeyValuePair<string, string>> All() {
			foreach (KeyValuePair<string, string> p in new SortedDictionary<string, string>(Values)) {
				yield return new KeyValuePair<string, string>(p.Key, p.Value.Substring(2));
			}
		}
	}
}
