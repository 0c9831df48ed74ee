// Stand-in for the game: its own folder is the game folder and current directory; it creates the
// two scripts and reads the host's commands from standard input, one a line.
using System;
using System.IO;

namespace GameHost
{
	static class Program
	{
		static void Main()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			Directory.SetCurrentDirectory(folder);
			new Host(folder, Console.Out).Run(Console.In);
		}
	}
}
