/*
 * Checks the mod's key bindings through host command lines. Each test starts from a session that
 * has the mod turned on with PageUp. Results are read back from printed text, the status line, the
 * near listing or the lines drawn on a frame. Goto reaches the repair shop, the skin-change point
 * and the route start.
 */
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class KeyTests
	{
		static Session On() { Session game = new Session(); game.Do("key PageUp"); return game; }

		[Fact]
		public void KeyListHidesTheRadarUntilClosed()
		{
			Session game = On();
			Assert.Contains("draw: Turn AppOn = PageUp.", game.Do("key Tab", "frame"));
			Assert.Contains("radar off", game.Status());
			Assert.DoesNotContain("draw: Turn AppOn = PageUp.", game.Do("key Tab", "frame"));
			Assert.Contains("radar on", game.Status());
			// Starting route A at its start point and then moving away must not stop Tab from
			// showing the list.
			game.Do("goto 1003.08 280.18 31", "key Left", "key B", "goto 1500 500 31");
			Assert.Contains("draw: Turn AppOn = PageUp.", game.Do("key Tab", "frame"));
		}

		[Fact]
		public void RadioStepsRoundTheRingBothWays()
		{
			Session game = On();
			Assert.Equal(new[] { "music: credits on", "text: Radio On" }, game.Do("key MediaPlayPause"));
			Assert.Equal("radio: TheBeat", game.Do("key MediaNextTrack").Single());
			// RadioStation has 20 members, from TheBeat to WKTT, so 19 more steps from TheBeat
			// reach WKTT. One more step wraps to TheBeat, and a step back from there wraps to
			// WKTT.
			Assert.Equal("radio: WKTT", game.Do(Enumerable.Repeat("key MediaNextTrack", 19).ToArray()).Last());
			Assert.Equal("radio: TheBeat", game.Do("key MediaNextTrack").Single());
			Assert.Equal("radio: WKTT", game.Do("key MediaPreviousTrack").Single());
			Assert.Equal(new[] { "music: credits off", "text: Radio Off" }, game.Do("key MediaStop"));
			Assert.Empty(game.Do("key MediaNextTrack"));
		}

		[Fact]
		public void PositionTextShowsCoordinatesEveryTick()
		{
			Session game = On();
			// One position line is printed per tick, so tick 2 gives two lines; "1,2,3" is
			// Vector3.ToString in the invariant culture.
			Assert.Equal(new[] { "text: 1,2,3 Heading:90", "text: 1,2,3 Heading:90" }, game.Do("goto 1 2 3 90", "key Insert", "tick 2"));
			Assert.Empty(game.Do("key Insert", "tick"));
		}

		[Fact]
		public void TrafficOffAndOn()
		{
			Session game = On();
			Assert.Equal("text: Traffic Off", game.Do("key Subtract").Single());
			// The trailing space stops a value such as 0.5 from matching, since Format prints
			// plain 0 for zero.
			Assert.Contains("density 0 ", game.Status());
			Assert.Equal("text: Traffic On", game.Do("key Add").Single());
			Assert.Contains("density 1 ", game.Status());
		}

		[Fact]
		public void SpawnBusSeatsThePlayerAndTeleportGoesToStationA()
		{
			Session game = On();
			game.Do("goto 50 60 7 45", "key Left");
			Assert.Contains(game.Near(1), line => line.Contains(" vehicle BUS at 50,60,7 driver player"));
			game.Do("key Right");
			Assert.Contains("at 1003.08,280.18,31 ", game.Status());
		}

		[Fact]
		public void RepairOnlyAtTheRepairShop()
		{
			Session game = On();
			Assert.Empty(game.Do("key Left", "key R"));
			Assert.Equal(new[] { "vehicle: 3 repaired", "vehicle: 3 washed" }, game.Do("goto 978.38 301.34 27.2", "key R"));
		}

		[Fact]
		public void ChangeSkinFlipsToBusDriverAndBackOrCopiesTheAimedPed()
		{
			Session game = On();
			game.Do("goto 1033.55 295.19 31.51", "key B");
			Assert.Contains("model M_M_BUSDRIVER", game.Status());
			game.Do("key B");
			Assert.Contains("model PLAYER", game.Status());
			game.Do("goto 1003.08 280.18 31", "key B", "goto 1033.55 295.19 31.51");
			Assert.Equal("aim: none", game.Do("aim 5").Single());
			// Aim 5 finds no ped and aim 200 finds one. B copies that ped's model, and PED is the
			// name World.CreatePed(position) gives.
			game.Do("aim 200", "key B");
			Assert.Contains("model PED", game.Status());
		}

		[Fact]
		public void CameraFollowsTheMouseAndHidesThePlayer()
		{
			Session game = On();
			Assert.Empty(game.Do("key F11"));
			Assert.Contains("text: Camera Enabled", game.Do("key Left", "key F11"));
			game.Do("mouse 1 0", "tick 2");
			Assert.Contains("hidden", game.Status());
			// The camera's target is at 0,0,0, the player's starting spot, where Left spawned the
			// bus. Two ticks at mouse X 1 leave the heading at -720.
			Assert.Contains("camera on heading -720 at 0,0,0", game.Status());
			Assert.Contains("text: Camera Disabled", game.Do("key F11"));
			Assert.DoesNotContain("hidden", game.Status());
			Assert.Contains("camera off", game.Status());
		}

		[Fact]
		public void OnScreenTextShowsAboutSpeedoAndPrompts()
		{
			Session game = On();
			string[] frame = game.Do("key Left", "speed 12.5", "frame");
			Assert.Contains("draw: BusMod Beta v1.0.1.1", frame);
			// A host speed of 12.5 is drawn as MPH: 25, twice the set value.
			Assert.Contains("draw: MPH: 25", frame);
			Assert.Contains("draw: Press R To Wash/Repair", game.Do("goto 978.38 301.34 27.2", "frame"));
			Assert.Contains("draw: Press B To Change Into BusDriver", game.Do("goto 1032.28 293.19 31.51", "frame"));
			Assert.Contains("draw: Press B To Start Bus Route A", game.Do("goto 1003.08 280.18 31", "frame"));
		}
	}
}
