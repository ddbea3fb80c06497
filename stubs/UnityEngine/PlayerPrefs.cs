// Stand-in for the Unity engine's PlayerPrefs (the engine is not here): kept in memory and, where the
// host names a file, written there after each change so that they survive a restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		// The host's side: read the file (if any) and keep it up to date from now on.
		public static void UseFile(string path) {
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Decode(p[0]);
				if (p[1] == "i") values[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[1] == "f") values[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[key] = Decode(p[2]);
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void SetFloat(string key, float value) { values[key] = value; Save(); }
		public static void SetString(string key, string value) { values[key] = value ?? ""; Save(); }

		public static void Save() {
			// With no file given through UseFile, Save keeps nothing beyond memory, unlike Unity,
			// which writes the preferences to disk.
			if (file == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values) {
				string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kind == "s" ? Encode((string)kv.Value) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(Encode(kv.Key)).Append('\t').Append(kind).Append('\t').Append(v).Append('\n');
			}
			File.WriteAllText(file, sb.ToString());
		}
		static string Encode(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)); }
		static string Decode(string s) { return Encoding.UTF8.GetString(Convert.FromBase64String(s)); }
	}
}
