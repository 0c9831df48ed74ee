/*
 * Tests for stops the player records in the editor and then drives as route E. Record goes through
 * all 20 stops, stores the spots listed in Stops and saves them to BusMod.xml. WithSavedStops
 * starts a new session with that saved file in place of BusMod.ini. The tests then check the
 * loaded riders and signs, the fares and wage, and that a position press with no stop selected
 * records nothing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class UserRouteTests
	{
		// Stops 1, 2, 3 and 20 of the user's route: bus spot, rider 1, rider 2.
		static readonly Dictionary<int, string[]> Stops = new Dictionary<int, string[]>
		{
			{ 1, new[] { "2000 0 10 90", "2003 2 10 45", "2003 -2 10 135" } },
			{ 2, new[] { "2500 0 10 90", "2503 2 10 45", "2503 -2 10 135" } },
			{ 3, new[] { "3000 0 10 90", "3003 2 10 45", "3003 -2 10 135" } },
			{ 20, new[] { "3500 0 10 90", "3503 2 10 45", "3503 -2 10 135" } },
		};

		/// <summary>Records the stops with the editor and saves them to BusMod.xml.</summary>
		static Session Record()
		{
			Session editor = new Session();
			editor.Do("key PageUp", "key Multiply");
			// Every stop from 1 to 20 is selected in turn, but positions are only recorded for the
			// stops in Stops.
			for (int stop = 1; stop <= 20; stop++)
			{
				Assert.Contains("draw: Set Stop " + stop + " Positions", editor.Do("key NumPad1", "frame"));
				if (!Stops.ContainsKey(stop)) continue;
				// For each stop the bus spot comes first, then the two riders.
				foreach (string spot in Stops[stop]) editor.Do("goto " + spot, "key NumPad2");
				// After the third spot the editor reports the second rider's position as set.
				Assert.Contains("draw: Ped 2 Position Set", editor.Do("frame"));
			}
			Assert.Contains("text: Copy Saved To /GTAIV/BusMod.xml", editor.Do("key NumPad3"));
			return editor;
		}

		static Session WithSavedStops(Session editor)
		{
			// The saved copy overwrites the new session's BusMod.ini.
			return new Session(folder => File.Copy(Path.Combine(editor.Folder, "BusMod.xml"), Path.Combine(folder, "scripts", "BusMod.ini"), true));
		}

		[Fact]
		public void EditorRecordsStopsThatLoadBackAsRouteEStops()
		{
			Session game = WithSavedStops(Record());
			// Starting from this station picks route E, which runs over the recorded stops.
			game.Do("key PageUp", "goto 1039.08 258.3 31", "key Left", "key B");
			Assert.Contains(game.Do("goto 2003 2 10", "near 0.5"), line => line.Contains(" ped PED at 2003,2,10 blip Passenger"));
			Assert.Contains(game.Do("goto 2000 0 10", "near 5"), line => line.Contains("object BM_busstop_SIGN_5 at 2000,0,10"));
		}

		[Fact]
		public void RouteEOverRecordedStopsPaysFaresAndWages()
		{
			Session game = WithSavedStops(Record());
			game.Do("key PageUp", "goto 1039.08 258.3 31", "key Left", "key B");
			foreach (int stop in Stops.Keys) game.Do("goto " + Stops[stop][0], "key E", "tick");
			Assert.Equal(6 * 15, game.Money());
			// After the last recorded stop, its sign has been removed.
			Assert.DoesNotContain(game.Near(30), line => line.Contains("BM_busstop_SIGN_5"));
			game.Do("goto 1111.91 255 31.22", "tick", "key E");
			// Ending the route adds the wage of 500 to the fares.
			Assert.Equal(6 * 15 + 500, game.Money());
			Assert.Contains("vehicle none", game.Status());
		}

		[Fact]
		public void PosSelectBeforeAnyStopIsSelectedRecordsNothing()
		{
			Session editor = new Session();
			// NumPad2 is pressed without a stop selected with NumPad1 first, so nothing may be
			// recorded.
			editor.Do("key PageUp", "key Multiply", "goto 2000 0 10", "key NumPad2", "key NumPad3");
			Assert.DoesNotContain("USERSTOP", File.ReadAllText(Path.Combine(editor.Folder, "BusMod.xml")));
		}
	}
}
