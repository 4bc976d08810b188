// Stand-in for the Unity engine: Time, Input and KeyCode, Application, Resources, PlayerPrefs, Debug,
// QualitySettings, WWW and WaitForSeconds, written from how the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		// The frame's game time (inside FixedUpdate: the fixed step).
		public static float deltaTime { get { return Engine.inFixedStep ? Engine.FixedDeltaTime : Engine.frameDeltaTime; } }

		// Game (scaled) time since the start.
		public static float time { get { return (float)Engine.time; } }

		public static float fixedDeltaTime { get { return Engine.FixedDeltaTime; } }

		public static float timeScale
		{
			get { return Engine.timeScale; }
			set { Engine.timeScale = value < 0 ? 0 : value; }
		}
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
	}

	// The keys the host holds this frame.
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.heldKeys.Contains(key); }
		public static bool anyKey { get { return Engine.heldKeys.Count > 0; } }
	}

	public static class Application
	{
		// Replaces the scene at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			return Engine.resources.TryGetValue(path, out asset) && Object.Alive(asset) ? asset : null;
		}
	}

	// Ints and strings kept in a small file: KUNGFU_PREFS, else kungfufight.prefs in the current directory.
	// One line per key: kind (i or s), tab, escaped key, tab, escaped value.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> sValues;
		static string sLoadedFrom;

		static string FilePath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("KUNGFU_PREFS");
				return string.IsNullOrEmpty(p) ? "kungfufight.prefs" : p;
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				string path = Path.GetFullPath(FilePath);
				if (sValues == null || sLoadedFrom != path)
				{
					sValues = new Dictionary<string, object>();
					sLoadedFrom = path;
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path))
						{
							string[] parts = line.Split('\t');
							if (parts.Length != 3) continue;
							string key = Unescape(parts[1]), value = Unescape(parts[2]);
							int i;
							if (parts[0] == "i" && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) sValues[key] = i;
							else if (parts[0] == "s") sValues[key] = value;
						}
					}
				}
				return sValues;
			}
		}

		static void Write()
		{
			var sb = new StringBuilder();
			foreach (var kv in sValues)
			{
				bool isInt = kv.Value is int;
				string v = isInt ? ((int)kv.Value).ToString(CultureInfo.InvariantCulture) : (string)kv.Value;
				sb.Append(isInt ? "i" : "s").Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			string dir = Path.GetDirectoryName(sLoadedFrom);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(sLoadedFrom, sb.ToString());
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		public static int GetInt(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Write();
		}

		public static string GetString(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
			Write();
		}

		// Host.ResetPrefs: forget everything and delete the file.
		internal static void Forget()
		{
			string path = Path.GetFullPath(FilePath);
			if (File.Exists(path)) File.Delete(path);
			sValues = null;
			sLoadedFrom = null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		static QualityLevel sLevel = QualityLevel.Good;

		public static QualityLevel currentLevel
		{
			get { return sLevel; }
			set { sLevel = value; }
		}
	}

	// Reads a local file (a plain or file:// path); nothing goes over the network.
	public class WWW
	{
		readonly string mText;

		public WWW(string url)
		{
			string path = url.StartsWith("file://", StringComparison.Ordinal) ? url.Substring(7) : url;
			try { mText = File.Exists(path) ? File.ReadAllText(path) : ""; }
			catch (IOException) { mText = ""; }
		}

		public string text { get { return mText; } }
	}

	// Only constructed by an unused coroutine of the scripts; coroutines are not run.
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
