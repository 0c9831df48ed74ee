/*
 * Each test gets its own temporary copy of the shipped scripts folder, which can be changed before
 * the host starts. The test then drives the host with text commands and reads back what it
 * printed. Tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GameHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BusMod.Tests
{
	/// <summary>A game folder of its own (a copy of the shipped scripts folder) and the host on it.</summary>
	sealed class Session
	{
		/// <summary>
		/// The host writes into this; Do clears it first, so each result holds only that batch's
		/// lines.
		/// </summary>
		readonly StringWriter output = new StringWriter();
		public readonly string Folder;
		readonly Host host;

		public Session(Action<string> prepare = null)
		{
			Folder = Path.Combine(Path.GetTempPath(), "busmod-" + Guid.NewGuid().ToString("N"));
			string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scripts");
			foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
			{
				// Drops the shipped path and its separator, keeping subfolders under the new
				// scripts folder.
				string copy = Path.Combine(Folder, "scripts", file.Substring(shipped.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			// Runs before the host is created, so changes such as added ini lines are already in
			// place when it starts.
			if (prepare != null) prepare(Folder);
			host = new Host(Folder, output);
		}

		/// <summary>Runs the commands and gives what they printed, a line each.</summary>
		public string[] Do(params string[] commands)
		{
			output.GetStringBuilder().Clear();
			foreach (string command in commands) host.Execute(command);
			// Blank lines are dropped.
			return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Single throws unless status printed exactly one line.
		/// </summary>
		public string Status() { return Do("status").Single(); }

		/// <summary>
		/// Reads the possibly negative number that follows "money" in the status line.
		/// </summary>
		public int Money() { return int.Parse(Regex.Match(Status(), @"money (-?\d+)").Groups[1].Value); }

		public string[] Near(float radius) { return Do("near " + radius); }

		/// <summary>Appends lines to scripts/BusMod.ini.</summary>
		public static Action<string> Ini(params string[] lines)
		{
			// The leading line break keeps the first added line apart from whatever the file ended
			// with.
			return folder => File.AppendAllText(Path.Combine(folder, "scripts", "BusMod.ini"), "\r\n" + string.Join("\r\n", lines) + "\r\n");
		}
	}
}
