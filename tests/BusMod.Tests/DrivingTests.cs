/*
 * Drives the mod's timed driving features through host command lines. Each test turns the mod on
 * with PageUp, spawns the bus with Left where one is needed, then sets a speed or records a
 * reckless event before a tick, and checks the printed lines and the player's money. A recorded
 * event is read back by the time-since natives as the ms since it on the game clock.
 */
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class DrivingTests
	{
		[Fact]
		public void SpeedBombArmsAndIsDisarmedForTheReward()
		{
			Session game = new Session();
			Assert.Contains("text: Speed-Bomb Activated! - Bomb Will Arm At 50mph", game.Do("key PageUp", "key Left", "key Delete"));
			// Speed 22 prints nothing and 23 prints the warning, so the bomb arms at a speed
			// between those two values.
			Assert.Empty(game.Do("speed 22", "tick"));
			Assert.Contains("text: BOMB ON VEHICLE DO NOT DROP SPEED BELOW 30MPH", game.Do("speed 23", "tick"));
			Assert.Contains("text: Well Done!! You Have Succesfully Deactivated The Device", game.Do("speed 32", "tick"));
			Assert.Empty(game.Do("speed 5", "tick"));
			Assert.Equal(10000, game.Money());
		}

		[Fact]
		public void KillFrenzyPaysPerRecklessEventUntilTooSlow()
		{
			Session game = new Session();
			Assert.Contains("text: Kill Frenzy Primed", game.Do("key PageUp", "key Left", "key End"));
			Assert.Contains("text: KILL FRENZY ACTIVATED", game.Do("speed 15", "tick"));
			Assert.Contains(" hazard", game.Status());
			Assert.Contains("vehicle: 3 horn", game.Do("event pavement", "tick"));
			game.Do("event hitped", "tick", "tick");
			Assert.Contains("text: Frenzy Ended Driving Too Slow", game.Do("speed 5", "tick"));
			Assert.DoesNotContain(" hazard", game.Status());
			game.Do("speed 15", "event building", "tick");
			// The total of 2000 is checked after a building event at speed 15 that follows the end
			// message, so that event must not pay.
			Assert.Equal(2000, game.Money());
			Session onFoot = new Session();
			onFoot.Do("key PageUp", "key Left", "key End", "speed 15", "tick");
			// Entity 1 is the player's character, the first entity made after Reset. Put moves it
			// out of the bus, and a frenzy event after that must not print an error line.
			Assert.DoesNotContain(onFoot.Do("put 1 5 5 0", "event hitped", "tick"), line => line.StartsWith("error:"));
		}

		[Fact]
		public void FinesOnARouteTakeCollisionAndRedLightFines()
		{
			Session game = new Session();
			game.Do("key PageUp", "goto 1003.08 280.18 31", "key Left", "key B", "speed 11");
			Assert.Contains("text: Traffic Collision!! - Bus Company Standard Fine Imposed - $50", game.Do("event hitcar", "tick"));
			Assert.Contains("text: Traffic Violation!! - Bus Company Standard Fine Imposed - $20", game.Do("event ranlight", "tick"));
			Assert.Contains("text: Fine System Disabled", game.Do("key Down"));
			game.Do("event hitped", "tick");
			Assert.Contains("text: Fine System Enabled", game.Do("key Down"));
			game.Do("speed 10", "event hitped", "tick");
			// -70 is the $50 collision fine plus the $20 red-light fine. The hitped event while
			// fines were off and the one at speed 10 add nothing.
			Assert.Equal(-70, game.Money());
		}

		[Fact]
		public void AnEventCountsOnTheFirstTickAfterItOnly()
		{
			Session game = new Session();
			game.Do("key PageUp", "goto 1003.08 280.18 31", "key Left", "key B", "speed 11", "event hitcar", "tick", "tick", "tick");
			// One hitcar event followed by three ticks costs a single $50 fine.
			Assert.Equal(-50, game.Money());
		}

		[Fact]
		public void BombAndFrenzyOnFootDoNothing()
		{
			Session game = new Session();
			// Nothing may be printed after the first two lines, so Delete and End print nothing
			// while the player has no bus.
			Assert.Empty(game.Do("key PageUp", "key Delete", "key End").Skip(2));
		}
	}
}
