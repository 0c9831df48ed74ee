/*
 * Checks that PageUp turns the mod on and shows the depot sign with its blip, that PageDown turns
 * it off and removes them, and that islands get unlocked on every tick.
 */
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class StartTests
	{
		[Fact]
		public void PageUpTurnsTheModOnWithTheDepotAndItsBlip()
		{
			Session game = new Session();
			// PageDown does nothing while the mod is off.
			Assert.Empty(game.Do("key PageDown"));
			Assert.Contains("text: BusMod Enabled", game.Do("key PageUp"));
			Assert.Contains(game.Do("goto 997 286 31", "near 2"), line => line.Contains("object BM_busstop_SIGN_5") && line.Contains("blip Broker Bus Depot"));
			Assert.Contains("text: BusMod Disabled", game.Do("key PageDown"));
			Assert.Empty(game.Near(2));
		}

		[Fact]
		public void BridgeFixUnlocksTheIslandsEveryTick()
		{
			Session game = new Session();
			// The islands start locked; one tick unlocks them.
			Assert.Contains("islands locked", game.Status());
			game.Do("tick");
			Assert.Contains("islands unlocked", game.Status());
		}
	}
}
