/*
 * Checks that values from BusMod.ini replace the defaults and that anything missing keeps its
 * default. The first test overrides keys and fares, the second removes the settings file
 * altogether, and the third checks the key that moves the player to a checkpoint during a route.
 */
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void IniValuesReplaceTheDefaultsAndMissingOnesKeepThem()
		{
			// Later lines of a section win, so appending overrides the shipped value.
			Session game = new Session(Session.Ini("[KEYS]", "AppOn=F5", "[MONEY]", "BusFare=7"));
			Assert.Empty(game.Do("key PageUp"));
			Assert.Contains("text: BusMod Enabled", game.Do("key F5"));
			// BusStop1 of route A: two riders board at BusFare each.
			game.Do("goto 1003.08 280.18 31", "key Left", "key B", "goto 1190.39 190.93 31.98", "key E");
			// Two riders at a fare of 7 make 14.
			Assert.Equal(14, game.Money());
		}

		[Fact]
		public void MissingSettingsFileKeepsEveryDefault()
		{
			// The settings file is deleted before the session starts.
			Session game = new Session(folder => System.IO.File.Delete(System.IO.Path.Combine(folder, "scripts", "BusMod.ini")));
			Assert.Contains("text: BusMod Enabled", game.Do("key PageUp"));
			game.Do("goto 1003.08 280.18 31", "key Left", "key B", "goto 1190.39 190.93 31.98", "key E");
			// With no settings file, the default fare of 15 gives 30 for two riders.
			Assert.Equal(30, game.Money());
		}

		[Fact]
		public void ShiftLetterOnARouteMovesThePlayerToThatCheckpoint()
		{
			Session game = new Session();
			// On a route, Divide shows which checkpoint a Shift plus letter press moves the player
			// to.
			game.Do("key PageUp", "goto 1003.08 280.18 31", "key B", "key Divide");
			Assert.Contains("draw: Route A Stop 3 Hold LShift Key And Press C", game.Do("frame"));
			game.Do("hold LShiftKey", "key C");
			Assert.Contains("at 1813.58,510.92,28.42 ", game.Status());
			// Z without Shift held must not move the player again.
			game.Do("key Z");
			Assert.Contains("at 1813.58,510.92,28.42 ", game.Status());
		}
	}
}
