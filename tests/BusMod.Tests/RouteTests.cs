/*
 * Tests of bus routes A to D and of what happens on each tick while a route runs. Drive is the
 * shared walk-through. It starts a route at its station, then reads that route's file to visit
 * every stop in turn, pressing E and ticking at each. It checks the first stop, the fare total,
 * the end-of-route wage and clean-up, and that the route can start again. The other tests cover
 * upkeep on each tick, repeated key presses, pressing E on foot, and presses away from a stop or
 * the station.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BusMod.Tests
{
	public class RouteTests
	{
		/// <summary>
		/// End point used for routes B and C.
		/// </summary>
		const string EndOfLine = "1108.53 255.50 31.25";
		/// <summary>
		/// End point used for route D.
		/// </summary>
		const string NewDriver1 = "1084.67 278.94 31.23";

		/// <summary>Drives a whole route: B at the station in a bus, E at every stop, E at the end.</summary>
		static void Drive(string route, string station, string end, int riders, bool signs)
		{
			Session game = new Session();
			game.Do("key PageUp", "goto " + station, "key Left", "key B");
			Assert.Contains("draw: Route " + route + " Enabled", game.Do("frame"));
			// Each line of the route file is split on commas; fields 1 to 3 hold the stop's
			// coordinates.
			string file = Path.Combine(game.Folder, "scripts", "BusMod", "Route" + route + ".xml");
			string[][] stops = File.ReadAllLines(file).Select(line => line.Split(',')).ToArray();
			foreach (string[] stop in stops)
			{
				game.Do("goto " + stop[1] + " " + stop[2] + " " + stop[3], "key E", "tick");
				// This compares references, so the checks only run for the file's first line.
				if (stop == stops[0])
				{
					Assert.Contains(game.Near(1), line => line.Contains(" ped PED ") && line.Contains(" seat "));
					// Only some routes put up stop signs, so the caller says whether signs are
					// expected.
					Assert.Equal(signs, game.Near(30).Any(line => line.Contains("object BM_busstop_SIGN_5")));
					Assert.Contains(game.Do("frame"), line => line.StartsWith("draw: Next Stop: 2"));
				}
			}
			// Each rider pays 15, so route A with 34 riders must have paid 510 by the last stop.
			Assert.Equal(riders * 15, game.Money());
			game.Do("goto " + end, "tick", "key E");
			// No stop sign may remain anywhere once the route is over. ToUpper makes the match
			// ignore case, and entries whose id is 2 are left out.
			Assert.DoesNotContain(game.Near(100000), line => line.ToUpper().Contains("OBJECT BM_BUSSTOP_SIGN_5") && !line.StartsWith("near: 2 "));
			Assert.Contains("vehicle none", game.Status());
			// The relief driver waits, gets into the bus and drives off with it.
			Assert.Contains(game.Near(30), line => line.Contains(" tasks Wait 5000; EnterVehicle 3 Driver; Cruise 3 10"));
			// Ending the route adds a wage of 500 on top of the fares.
			Assert.Equal(riders * 15 + 500, game.Money());
			Assert.DoesNotContain("draw: Route " + route + " Enabled", game.Do("frame"));
			// The flags are cleared, so the route starts again.
			game.Do("goto " + station, "key Left", "key B");
			Assert.Contains("draw: Route " + route + " Enabled", game.Do("frame"));
		}

		/// <summary>The bus is left 12 units short of the end, more than 10 from the relief driver.</summary>
		[Fact]
		public void RouteA() { Drive("A", "1003.08 280.18 31", "1096.53 255.50 31.25", 34, true); }

		[Fact]
		public void RouteB() { Drive("B", "1010.10 290.86 31", EndOfLine, 28, false); }

		[Fact]
		public void RouteC() { Drive("C", "1018.88 304.37 31", EndOfLine, 29, false); }

		[Fact]
		public void RouteD() { Drive("D", "1021.33 270.06 31", NewDriver1, 28, true); }
	

		[Fact]
		public void TickUpkeepOnARoute()
		{
			// IconHelp=True makes the CJ_arrow checked below appear.
			Session game = new Session(Session.Ini("[SPAWNSTART]", "IconHelp=True"));
			// A single tick on the route clears the wanted level and leaves the doors open while
			// the bus is still.
			game.Do("key PageUp", "goto 1003.08 280.18 31", "key Left", "key B", "wanted 3", "tick");
			Assert.Contains("wanted 0", game.Status());
			Assert.Contains("doors open", game.Status());
			// Once the bus moves at speed 2, the doors close.
			game.Do("speed 2", "tick");
			Assert.DoesNotContain("doors open", game.Status());
			Assert.Contains(game.Near(5), line => line.Contains("object CJ_arrow"));
			// Reaching that point and coming back removes the arrow.
			game.Do("goto 1190.39 190.93 31.98", "tick", "goto 1003.08 280.18 31");
			Assert.DoesNotContain(game.Near(5), line => line.Contains("object CJ_arrow"));
		}

		[Fact]
		public void RepeatedPressesStartAndServeAStopOnceAndOnFootNobodyBoards()
		{
			Session game = new Session();
			// B is pressed twice; only one set of riders may be waiting at the stop.
			game.Do("key PageUp", "goto 1010.10 290.86 31", "key Left", "key B", "key B", "goto 972.71 -144.38 24.09");
			Assert.Single(game.Near(2), line => line.Contains(" ped PED "));
			game.Do("key E", "key E", "goto 88.8 -401.4 14.77");
			Assert.Equal(2, game.Near(5).Count(line => line.Contains(" ped PED ") && !line.Contains(" seat ")));
			// Two presses of E still earn a single fare of 15.
			Assert.Equal(15, game.Money());
			Session onFoot = new Session();
			// Here Left is never pressed before B, and the E press must earn nothing without any
			// error line.
			onFoot.Do("key PageUp", "goto 1003.08 280.18 31", "key B", "goto 1190.39 190.93 31.98");
			Assert.DoesNotContain(onFoot.Do("key E"), line => line.StartsWith("error:"));
			Assert.Equal(0, onFoot.Money());
		}

		[Fact]
		public void EAwayFromAStopAndBAwayFromTheStationDoNothing()
		{
			Session game = new Session();
			game.Do("key PageUp", "goto 1000 200 31", "key Left");
			Assert.DoesNotContain(game.Do("key B", "frame"), line => line.StartsWith("draw: Route"));
			// E is pressed far from any stop, so nobody boards and nothing is paid.
			game.Do("goto 1003.08 280.18 31", "key B", "goto 1100 100 31", "key E");
			Assert.Equal(0, game.Money());
			Assert.DoesNotContain(game.Near(5), line => line.Contains(" ped "));
		}
	}
}
