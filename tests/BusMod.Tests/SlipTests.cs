/*
 * Tests for a mix of edge cases. A bomb goes off even when its ExplodeDevice setting is missing. A
 * fourth position press at stop 1 does not overwrite the recorded bus spot. Pressing the banter
 * key gets an answer from the nearest ped.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class SlipTests
	{
		[Fact]
		public void BombWithoutExplodeDeviceSettingExplodesAtThirteen()
		{
			Session game = new Session(folder =>
			{
				string ini = Path.Combine(folder, "scripts", "BusMod.ini");
				// Every line starting with ExplodeDevice is removed from the settings file.
				File.WriteAllLines(ini, File.ReadAllLines(ini).Where(line => !line.StartsWith("ExplodeDevice")));
			});
			game.Do("key PageUp", "key Left", "key Delete", "speed 25", "tick");
			// Falling from speed 25 to 20 gives the warning; a later drop to 10 sets the bomb off.
			Assert.Contains("text: BOMB ON VEHICLE DO NOT DROP SPEED BELOW 30MPH", game.Do("speed 20", "tick"));
			Assert.Contains("text: KAAABOOOOOOOMMMMMM!!!!  Unlucky you didnt make it", game.Do("speed 10", "tick"));
		}

		[Fact]
		public void FourthPosSelectOnStopOneKeepsTheRecordedBusPosition()
		{
			Session game = new Session();
			game.Do("key PageUp", "key Multiply", "key NumPad1",
				"goto 10 20 30", "key NumPad2", "goto 11 20 30", "key NumPad2", "goto 12 20 30", "key NumPad2",
				"goto 99 99 99", "key NumPad2", "key NumPad3");
			string copy = File.ReadAllText(Path.Combine(game.Folder, "BusMod.xml"));
			Assert.Contains("BusStop1=10,20,30", copy);
			Assert.Contains("P2Stop1=12,20,30", copy);
		}

		[Fact]
		public void BanterGetsAnAnswerFromTheNearestPed()
		{
			Session game = new Session();
			game.Do("key PageUp", "goto 1003.08 280.18 31", "key B", "goto 1193 192 32.6");
			string[] said = game.Do("key MButton");
			// The player speaks first, then a ped answers on the next line.
			Assert.Equal("speech: 1 PLAYER BUMP", said[0]);
			Assert.StartsWith("speech: ", said[1]);
			Assert.Contains(" PED BUMP", said[1]);
		}
	}
}
