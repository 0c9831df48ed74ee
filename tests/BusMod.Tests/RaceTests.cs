/*
 * Tests of the race feature, driven through a Session by key presses, moves and ticks, with
 * assertions on the lines Do returns and on Status, Near and Money. Start is the shared opening
 * step: it turns the mod on, enables race keys, starts a race and checks the countdown and the
 * lowered density. The tests then check the grid, a won race, a lost race, a race read from
 * settings, races that cannot be set up, and a race key pressed while race keys are off.
 */
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class RaceTests
	{
		/// <summary>
		/// Space-separated so it works as a goto or put argument; the drivers' DriveTo task in
		/// RaceOneWon shows the same point with commas.
		/// </summary>
		const string FinishLine = "-651.75 1185.27 19.48";

		/// <summary>Race keys on, then the race key: the grid is set and the countdown run.</summary>
		static Session Start(Session game, string raceKey)
		{
			// PageUp turns the mod on; the race keys only work after that.
			game.Do("key PageUp");
			Assert.Contains("draw: Race Keys Enabled", game.Do("key Decimal", "frame"));
			Assert.Contains("text: Race Started: GO GO GO!!!!!!!", game.Do("key " + raceKey));
			// Density drops to 0 for the race; the won race checks that it goes back to 1.
			Assert.Contains("density 0", game.Status());
			return game;
		}

		[Fact]
		public void RaceOneWonPaysTheRewardAndEndsTheRace()
		{
			Session game = Start(new Session(), "NumPad1");
			Assert.Contains("at 2197.06,465.32,5.95 ", game.Status());
			// " blip Bus" also matches Bus2 and the other rival blips, so all three race buses are
			// counted.
			Assert.Equal(3, game.Near(40).Count(line => line.Contains(" vehicle BUS ") && line.Contains(" blip Bus")));
			Assert.Equal(3, game.Near(40).Count(line => line.Contains(" ped M_M_BUSDRIVER ") && line.Contains(" tasks DriveTo -651.75,1185.27,19.48; Wait 8000")));
			Assert.Contains("text: You Are The WINNER!!!! $5000 PrizeMoney Awarded", game.Do("goto " + FinishLine, "tick"));
			Assert.Equal(5000, game.Money());
			Assert.Contains("density 1", game.Status());
			// Once the race ends, no flag object is left near the finish.
			Assert.DoesNotContain(game.Near(5), line => line.Contains("CJ_R_ICON_FLAG"));
			// The race flags are cleared: the race keys are off again.
			Assert.Empty(game.Do("key NumPad2", "tick"));
		}

		[Fact]
		public void RivalAtTheFinishFirstEndsTheRaceWithoutReward()
		{
			Session game = Start(new Session(), "NumPad1");
			// Near lines start as "near: <id> ", so token 1 is the rival's id, which put then
			// moves to the finish.
			string rival = game.Near(40).First(line => line.Contains("blip Bus2")).Split(' ')[1];
			Assert.Contains("text: Bus2 Wins!!! Unlucky You Lost This Time", game.Do("put " + rival + " " + FinishLine, "tick"));
			// The rival has already ended the race, so the player reaching the finish gets no
			// text.
			Assert.Empty(game.Do("goto " + FinishLine, "tick"));
			Assert.Equal(0, game.Money());
		}

		[Fact]
		public void UserRaceNineReadsItsGridAndFinishFromTheSettings()
		{
			Session game = Start(new Session(Session.Ini("[USER_RACE9]", "RaceBusPX=100", "RaceBusPY=200", "RaceBusPZ=10",
				"FinishX=500", "FinishY=600", "FinishZ=10")), "NumPad9");
			Assert.Contains("at 100,200,10 ", game.Status());
			// The finish flag is checked at the point taken from FinishX, FinishY and FinishZ,
			// within 1 unit.
			Assert.Contains(game.Do("goto 500 600 10", "near 1"), line => line.Contains("object CJ_R_ICON_FLAG") && line.Contains("blip FinishLine route icon Area_Finish_Flag"));
			// The win is only reported on the tick after the player reaches the finish.
			Assert.Contains("text: You Are The WINNER!!!! $5000 PrizeMoney Awarded", game.Do("tick"));
		}

		/// <summary>A race driver, rival bus or player's bus the game can't make abandons the race.</summary>
		[Fact]
		public void ARaceThatCannotBeSetUpLeavesTheScreenLit()
		{
			foreach (string model in new[] { "RaceDriver", "BUS1", "BUS4" })
			{
				// Emptying one model name under [MODELS] makes that part of the race fail to
				// spawn.
				Session game = new Session(Session.Ini("[MODELS]", model + "="));
				string[] said = game.Do("key PageUp", "key Decimal", "key NumPad1");
				// The race must be given up quietly: no error line and no countdown text.
				Assert.DoesNotContain(said, line => line.StartsWith("error:") || line.Contains("GO GO GO"));
				Assert.DoesNotContain("screen dark", game.Status());
			}
		}

		[Fact]
		public void RaceKeyWithRaceKeysOffDoesNothing()
		{
			Session game = new Session();
			// The first two returned lines are not checked; nothing after them may appear.
			Assert.Empty(game.Do("key PageUp", "key NumPad1").Skip(2));
			Assert.Contains("density 1", game.Status());
		}
	}
}
