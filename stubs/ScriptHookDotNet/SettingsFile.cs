// Stand-in for the game's ScriptHookDotNet scripting host: a script's INI settings file,
// "[SECTION]" and "Name=Value" lines. Keys by their Keys name, floats in the invariant culture,
// vectors as X,Y,Z, models by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GTA
{
	public class SettingsFile
	{
		readonly string path;
		readonly List<string> sections = new List<string>();
		readonly Dictionary<string, Dictionary<string, string>> values =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		internal SettingsFile(string path) { this.path = path; }

		public void Load()
		{
			if (!File.Exists(path)) return;
			string section = "";
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				int equals = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2).Trim();
				else if (equals > 0 && !line.StartsWith(";") && !line.StartsWith("#"))
					Set(line.Substring(0, equals).Trim(), section, line.Substring(equals + 1).Trim());
			}
		}

		string Get(string name, string section)
		{
			Dictionary<string, string> entries;
			string text;
			return values.TryGetValue(section, out entries) && entries.TryGetValue(name, out text) ? text : null;
		}

		void Set(string name, string section, string text)
		{
			if (!values.ContainsKey(section))
			{
				sections.Add(section);
				values[section] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			}
			values[section][name] = text;
		}

		/// <summary>The parsed value, or the default where the entry is missing or does not parse.</summary>
		T Read<T>(string name, string section, T fallback, Func<string, T> parse)
		{
			string text = Get(name, section);
			if (text == null) return fallback;
			try { return parse(text); }
			catch (FormatException) { return fallback; }
			catch (ArgumentException) { return fallback; }
			catch (IndexOutOfRangeException) { return fallback; }
			catch (OverflowException) { return fallback; }
		}

		public float GetValueFloat(string name, string section, float fallback)
		{
			return Read(name, section, fallback, text => float.Parse(text, CultureInfo.InvariantCulture));
		}

		public int GetValueInteger(string name, string section, int fallback)
		{
			return Read(name, section, fallback, text => int.Parse(text, CultureInfo.InvariantCulture));
		}

		public bool GetValueBool(string name, string section, bool fallback)
		{
			return Read(name, section, fallback, bool.Parse);
		}

		public Vector3 GetValueVector3(string name, string section, Vector3 fallback)
		{
			return Read(name, section, fallback, Vector3.Parse);
		}

		public Keys GetValueKey(string name, string section, Keys fallback)
		{
			return Read(name, section, fallback, text => (Keys)Enum.Parse(typeof(Keys), text, true));
		}

		public Model GetValueModel(string name, string section, Model fallback)
		{
			return Read(name, section, fallback, text => new Model(text));
		}

		public void SetValue(string name, string section, float value)
		{
			Set(name, section, value.ToString(CultureInfo.InvariantCulture));
		}

		public void SetValue(string name, string section, Vector3 value)
		{
			Set(name, section, value.ToString());
		}

		/// <summary>Writes every value, loaded and set, to path (relative to the game folder).</summary>
		public void SaveCopyTo(string copyPath)
		{
			StringBuilder text = new StringBuilder();
			foreach (string section in sections)
			{
				text.Append('[').Append(section).Append("]\r\n");
				foreach (KeyValuePair<string, string> entry in values[section])
					text.Append(entry.Key).Append('=').Append(entry.Value).Append("\r\n");
			}
			File.WriteAllText(Path.Combine(Game.InstallFolder, copyPath.TrimStart('\\', '/')), text.ToString());
		}
	}
}
