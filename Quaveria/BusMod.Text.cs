/*
 * Builds the mod's on-screen text. Each call to ModText reads shared flags and the player's
 * position, then draws strings through e.Graphics.DrawText. The flags include App_On, Route_On,
 * Route_A to Route_E, station, the stopN progress flags, and the setup, race, fail and key-list
 * toggles. Nothing is kept between calls, so other code changes the display only by setting those
 * flags and the stored positions. Sections are separate if blocks, so several can draw in one
 * call; inside a section, else-if chains draw only the first true flag or the first stop in range.
 * Coordinates go through GetResF, with false passed for X values and true for Y values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Media;
using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class BusMod : Script
    {
        #region Text
        /// <summary>
        /// Takes the (sender, GraphicsEventArgs) pair; sender is never read, and every string goes
        /// through e.Graphics. Four left-hand panels start at X 0.005 and Y 0.04: the fail list,
        /// the user route setup, the race menu and the key list. If more than one of their flags is
        /// true in the same call, their rows are drawn over each other. Likewise, a passenger stop
        /// header and an end-of-route header both use (0.005, 0.005), so they can share that spot
        /// when both ranges are met.
        /// </summary>
        public void ModText(object sender, GraphicsEventArgs e)
        {
            // Fetched once for the Exists check that gates the speedometer: when Exists reports no
            // vehicle, the speed line is skipped. Nothing else in the method reads this local;
            // every later position check reads Player.Character.Position again instead.
            Vehicle PlayerVehicle = Player.Character.CurrentVehicle;

            // "About/Credits Text On Screen"
            if (ModText1 == true && HelpText != true)
            {
                // Credits line, drawn when ModText1 is true and HelpText is not true. It does not
                // test App_On, so it can stay on screen while the app is switched off. The race,
                // user-route and route status lines that follow also skip the App_On test.
                e.Graphics.DrawText("BusMod Beta v1.0.1.1", GetResF(ModEnabledKeysX, false), GetResF(ModEnabledKeysY, true), Color.DarkOliveGreen);
            }

            //The text that appears below the Races.
            if (RaceTextOn == true)
            {
                // RaceTextOn feeds two blocks: this status line, which ignores App_On, and the
                // race selection menu further down, which also needs App_On. RouteEnabledX/Y is
                // shared with the user-route status and the Route A–E status labels. When two of
                // those flags are true at once, their strings are drawn at the same spot.
                e.Graphics.DrawText("Race Keys Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }

            //If mod above Boolean states then the speedo appears.
            if (Exists(PlayerVehicle) && App_On == true && SpeedoOn == true && KeyList != true)
            {
                // The number is Speed multiplied by 2, appended to the label without formatting. A
                // Speed of 12.5 prints "MPH: 25", and 7.3 prints "MPH: 14.6". The condition also
                // needs App_On and SpeedoOn, and a true KeyList hides the reading even while
                // driving.
                e.Graphics.DrawText("MPH: " + (Player.Character.CurrentVehicle.Speed * 2), GetResF(SpeedoX, false), GetResF(SpeedoY, true), Color.DarkOliveGreen);
            }

            //This displays the text for the User route selection.
            if (UserStops == true)
            {
                // Two else-if chains sit under this label. The first shows "Set Stop N Positions"
                // at StopSelectX/Y for the lowest-numbered true textstopN flag; with textstop3 and
                // textstop5 both true, only stop 3 is named. The second shows one confirmation at
                // PosSelectX/Y, testing setstop1, then setped1 and setped2, then setstop2 to
                // setstop20 in order. The two ped flags therefore outrank every stop after the
                // first. When no flag in a chain is true, that line is left blank.
                e.Graphics.DrawText("Route Keys Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);

                //this one is used to confirm each stoppoint was created.
                if (textstop1 == true) { e.Graphics.DrawText("Set Stop 1 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop2 == true) { e.Graphics.DrawText("Set Stop 2 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop3 == true) { e.Graphics.DrawText("Set Stop 3 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop4 == true) { e.Graphics.DrawText("Set Stop 4 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop5 == true) { e.Graphics.DrawText("Set Stop 5 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop6 == true) { e.Graphics.DrawText("Set Stop 6 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop7 == true) { e.Graphics.DrawText("Set Stop 7 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop8 == true) { e.Graphics.DrawText("Set Stop 8 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop9 == true) { e.Graphics.DrawText("Set Stop 9 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop10 == true) { e.Graphics.DrawText("Set Stop 10 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop11 == true) { e.Graphics.DrawText("Set Stop 11 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop12 == true) { e.Graphics.DrawText("Set Stop 12 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop13 == true) { e.Graphics.DrawText("Set Stop 13 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop14 == true) { e.Graphics.DrawText("Set Stop 14 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop15 == true) { e.Graphics.DrawText("Set Stop 15 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop16 == true) { e.Graphics.DrawText("Set Stop 16 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop17 == true) { e.Graphics.DrawText("Set Stop 17 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop18 == true) { e.Graphics.DrawText("Set Stop 18 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop19 == true) { e.Graphics.DrawText("Set Stop 19 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }
                else if (textstop20 == true) { e.Graphics.DrawText("Set Stop 20 Positions", GetResF(StopSelectX, false), GetResF(StopSelectY, true), Color.DarkOliveGreen); }

                //this one is used to confitm the characters were created
                if (setstop1 == true) { e.Graphics.DrawText("Stop 1 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }
                else if (setped1 == true) { e.Graphics.DrawText("Ped 1 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }
                else if (setped2 == true) { e.Graphics.DrawText("Ped 2 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop2 == true) { e.Graphics.DrawText("Stop 2 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop3 == true) { e.Graphics.DrawText("Stop 3 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop4 == true) { e.Graphics.DrawText("Stop 4 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop5 == true) { e.Graphics.DrawText("Stop 5 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop6 == true) { e.Graphics.DrawText("Stop 6 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop7 == true) { e.Graphics.DrawText("Stop 7 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop8 == true) { e.Graphics.DrawText("Stop 8 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop9 == true) { e.Graphics.DrawText("Stop 9 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop10 == true) { e.Graphics.DrawText("Stop 10 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop11 == true) { e.Graphics.DrawText("Stop 11 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop12 == true) { e.Graphics.DrawText("Stop 12 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop13 == true) { e.Graphics.DrawText("Stop 13 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop14 == true) { e.Graphics.DrawText("Stop 14 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop15 == true) { e.Graphics.DrawText("Stop 15 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop16 == true) { e.Graphics.DrawText("Stop 16 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop17 == true) { e.Graphics.DrawText("Stop 17 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop18 == true) { e.Graphics.DrawText("Stop 18 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop19 == true) { e.Graphics.DrawText("Stop 19 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }

                else if (setstop20 == true) { e.Graphics.DrawText("Stop 20 Position Set", GetResF(PosSelectX, false), GetResF(PosSelectY, true), Color.DarkOliveGreen); }
            }

            //This displays the on-screen text of the Route Which has been activated, only one will be displayed at a time.
            if (Route_A == true)
            {
                // Route status chain in A to E order: with Route_A and Route_C both true, only
                // "Route A Enabled" is drawn. The fail list, the next-stop text and the
                // end-of-route checks use the same A-first order, so those sections agree on which
                // route is treated as active.
                e.Graphics.DrawText("Route A Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }

            else if (Route_B == true)
            {
                // Only reached when Route_A is false, so Route_B outranks C, D and E but never A.
                e.Graphics.DrawText("Route B Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }

            else if (Route_C == true)
            {
                // Reached with both Route_A and Route_B false; Route_C still wins over D and E
                // when several are true.
                e.Graphics.DrawText("Route C Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }

            else if (Route_D == true)
            {
                // Reached only when A, B and C are all false.
                e.Graphics.DrawText("Route D Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }

            else if (Route_E == true)
            {
                // Last in the chain: when no route flag is true, nothing from this chain is drawn.
                // The race or user-route status line, if on, is then the only text this method
                // puts at RouteEnabledX/Y.
                e.Graphics.DrawText("Route E Enabled", GetResF(RouteEnabledX, false), GetResF(RouteEnabledY, true), Color.DarkOliveGreen);
            }


            //This section Displays on screen text when the players near the physical damage/skin changes. 
            if (App_On == true)
            {
                // Position is sampled once and reused for both distance tests, so the
                // changing-room and repair checks compare the same point within one call.
                Vector3 Player12 = Player.Character.Position; //Player Position. 

                // The test is strict less-than: at exactly 2.5 units from ChangingRoomText the
                // prompt is not shown. Being in range here also suppresses the repair prompt,
                // because the repair test sits in the else branch.
                if (Player12.DistanceTo(ChangingRoomText) < 2.5) //If Player is within 2.5 of ChangingRoomText.
                {
                    // Drawn at its own ChangingRoomTextX/Y rather than the shared passenger prompt
                    // spot L2R/U2D. White is the colour every press-a-key prompt in this method
                    // uses, while status lines use DarkOliveGreen and panels use AntiqueWhite.
                    e.Graphics.DrawText("Press B To Change Into BusDriver", GetResF(ChangingRoomTextX, false), GetResF(ChangingRoomTextY, true), Color.White);

                }
                else if (Player12.DistanceTo(RepairShop) < 2.5) //If Player is within 2.5 of RepairShop.
                {
                    // Example: a player 2.0 from ChangingRoomText and 1.0 from RepairShop sees
                    // only the changing-room prompt. The repair prompt needs the player outside
                    // 2.5 of ChangingRoomText and inside 2.5 of RepairShop.
                    e.Graphics.DrawText("Press R To Wash/Repair", GetResF(RepairTextX, false), GetResF(RepairTextY, true), Color.White);

                }
            }

            //This shows the Route Which was Previously being Completed When fail Text is activated. 
            if (App_On == true && Route_On == true && FailText == true)
            {
                //This Set of on-screen text is for Route_A.
                if (Route_A == true)
                {
                    // Fail list: drawn only while App_On, Route_On and FailText are all true, and
                    // only for the first route flag true in A to E order. Headings sit at Y 0.04,
                    // 0.06 and 0.08. Y 0.10 is skipped to leave a blank row before the stop rows.
                    e.Graphics.DrawText("Route List", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                    // Every list puts its route name at Y 0.06, so changing the active route
                    // replaces this row in place rather than adding one.
                    e.Graphics.DrawText("Route A", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                    // Each stop is paired with a letter in stop order: stop n takes the nth letter
                    // of the alphabet. A list's length therefore decides how many letters it uses,
                    // A to V for Route A's 22 stops.
                    e.Graphics.DrawText("Select The Last Stop which has Failed", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                    // Stop rows start at Y 0.12 and step 0.02: stop n sits at 0.12 + 0.02 × (n −
                    // 1), so stop 1 lands on 0.12 with letter A.
                    e.Graphics.DrawText("Route A Stop 1 Hold LShift Key And Press A", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                    // Stop 2: 0.12 + 1 × 0.02 = 0.14, paired with B.
                    e.Graphics.DrawText("Route A Stop 2 Hold LShift Key And Press B", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                    // Stop 3: 0.12 + 2 × 0.02 = 0.16, paired with C.
                    e.Graphics.DrawText("Route A Stop 3 Hold LShift Key And Press C", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                    // Stop 4: 0.12 + 3 × 0.02 = 0.18, paired with D.
                    e.Graphics.DrawText("Route A Stop 4 Hold LShift Key And Press D", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                    // Stop 5 sits at 0.20 and uses E. E also appears alone in the passenger
                    // prompt; here it is listed only as LShift plus E.
                    e.Graphics.DrawText("Route A Stop 5 Hold LShift Key And Press E", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                    // Stop 6: 0.12 + 5 × 0.02 = 0.22, letter F.
                    e.Graphics.DrawText("Route A Stop 6 Hold LShift Key And Press F", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                    // Stop 7: 0.12 + 6 × 0.02 = 0.24, letter G.
                    e.Graphics.DrawText("Route A Stop 7 Hold LShift Key And Press G", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                    // Stop 8: 0.12 + 7 × 0.02 = 0.26, letter H.
                    e.Graphics.DrawText("Route A Stop 8 Hold LShift Key And Press H", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                    // Stop 9: 0.12 + 8 × 0.02 = 0.28, letter I.
                    e.Graphics.DrawText("Route A Stop 9 Hold LShift Key And Press I", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                    // Stop 10: 0.12 + 9 × 0.02 = 0.30, tenth letter J.
                    e.Graphics.DrawText("Route A Stop 10 Hold LShift Key And Press J", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                    // Stop 11: 0.12 + 10 × 0.02 = 0.32, letter K.
                    e.Graphics.DrawText("Route A Stop 11 Hold LShift Key And Press K", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                    // Stop 12: 0.12 + 11 × 0.02 = 0.34, letter L.
                    e.Graphics.DrawText("Route A Stop 12 Hold LShift Key And Press L", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                    // Stop 13: 0.12 + 12 × 0.02 = 0.36, letter M.
                    e.Graphics.DrawText("Route A Stop 13 Hold LShift Key And Press M", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                    // Stop 14: 0.12 + 13 × 0.02 = 0.38, letter N.
                    e.Graphics.DrawText("Route A Stop 14 Hold LShift Key And Press N", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                    // Stop 15: 0.12 + 14 × 0.02 = 0.40, letter O.
                    e.Graphics.DrawText("Route A Stop 15 Hold LShift Key And Press O", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                    // Stop 16: 0.12 + 15 × 0.02 = 0.42, letter P.
                    e.Graphics.DrawText("Route A Stop 16 Hold LShift Key And Press P", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                    // Stop 17: 0.12 + 16 × 0.02 = 0.44, letter Q.
                    e.Graphics.DrawText("Route A Stop 17 Hold LShift Key And Press Q", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                    // Stop 18 uses R, which the repair prompt names alone; this list pairs it with
                    // LShift. Its row is 0.12 + 17 × 0.02 = 0.46.
                    e.Graphics.DrawText("Route A Stop 18 Hold LShift Key And Press R", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                    // Stop 19: 0.12 + 18 × 0.02 = 0.48, letter S.
                    e.Graphics.DrawText("Route A Stop 19 Hold LShift Key And Press S", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                    // Stop 20 at 0.50 with T is the last row all five lists share, since routes D
                    // and E end here.
                    e.Graphics.DrawText("Route A Stop 20 Hold LShift Key And Press T", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                    // Stop 21: 0.12 + 20 × 0.02 = 0.52, letter U, the last row Routes A, B and C
                    // have in common.
                    e.Graphics.DrawText("Route A Stop 21 Hold LShift Key And Press U", GetResF(0.005f, false), GetResF(0.52f, true), Color.AntiqueWhite);
                    // Stop 22 at 0.54 with V is Route A's final row, making its list the longest
                    // of the five. Routes B and C end one row earlier at 0.52.
                    e.Graphics.DrawText("Route A Stop 22 Hold LShift Key And Press V", GetResF(0.005f, false), GetResF(0.54f, true), Color.AntiqueWhite);
                }

                //This Set of on-screen text is for Route_B.
                else if (Route_B == true)
                {
                    // Route B's list repeats Route A's layout row for row, so the headings and
                    // stop rows land on identical Y values; only the route letter in each string
                    // differs. It is reached only when Route_A is false.
                    e.Graphics.DrawText("Route List", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                    // Same 0.06 name row as every other route's list.
                    e.Graphics.DrawText("Route B", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Select The Last Stop which has Failed", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                    // Stop 1 again at 0.12 with A; the stop-to-letter pairing does not depend on
                    // the route.
                    e.Graphics.DrawText("Route B Stop 1 Hold LShift Key And Press A", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 2 Hold LShift Key And Press B", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 3 Hold LShift Key And Press C", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 4 Hold LShift Key And Press D", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                    // Stop 5 at 0.20 with E, the same position and letter as in Route A's list.
                    e.Graphics.DrawText("Route B Stop 5 Hold LShift Key And Press E", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 6 Hold LShift Key And Press F", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 7 Hold LShift Key And Press G", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 8 Hold LShift Key And Press H", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 9 Hold LShift Key And Press I", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                    // Stop 10 at 0.30 with J, as in every list.
                    e.Graphics.DrawText("Route B Stop 10 Hold LShift Key And Press J", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 11 Hold LShift Key And Press K", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 12 Hold LShift Key And Press L", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 13 Hold LShift Key And Press M", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 14 Hold LShift Key And Press N", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                    // Stop 15 at 0.40 with O.
                    e.Graphics.DrawText("Route B Stop 15 Hold LShift Key And Press O", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 16 Hold LShift Key And Press P", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 17 Hold LShift Key And Press Q", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 18 Hold LShift Key And Press R", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route B Stop 19 Hold LShift Key And Press S", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                    // Stop 20 at 0.50 with T.
                    e.Graphics.DrawText("Route B Stop 20 Hold LShift Key And Press T", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                    // Stop 21 at 0.12 + 20 × 0.02 = 0.52 with U closes Route B's list, one row
                    // shorter than Route A's.
                    e.Graphics.DrawText("Route B Stop 21 Hold LShift Key And Press U", GetResF(0.005f, false), GetResF(0.52f, true), Color.AntiqueWhite);
                }

                //This Set of on-screen text is for Route_C.
                else if (Route_C == true)
                {
                    // Route C's list has the same length as Route B's, 21 stop rows using A to U.
                    // It shows only when Route_A and Route_B are both false.
                    e.Graphics.DrawText("Route List", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Select The Last Stop which has Failed", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                    // Stop 1 at 0.12 with A; rows below follow the 0.02 step.
                    e.Graphics.DrawText("Route C Stop 1 Hold LShift Key And Press A", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 2 Hold LShift Key And Press B", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 3 Hold LShift Key And Press C", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 4 Hold LShift Key And Press D", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 5 Hold LShift Key And Press E", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 6 Hold LShift Key And Press F", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 7 Hold LShift Key And Press G", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 8 Hold LShift Key And Press H", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 9 Hold LShift Key And Press I", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                    // Stop 10 at 0.30 with J.
                    e.Graphics.DrawText("Route C Stop 10 Hold LShift Key And Press J", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 11 Hold LShift Key And Press K", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 12 Hold LShift Key And Press L", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 13 Hold LShift Key And Press M", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 14 Hold LShift Key And Press N", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 15 Hold LShift Key And Press O", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 16 Hold LShift Key And Press P", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 17 Hold LShift Key And Press Q", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 18 Hold LShift Key And Press R", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 19 Hold LShift Key And Press S", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route C Stop 20 Hold LShift Key And Press T", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                    // Last Route C row: stop 21 at 0.52 with U.
                    e.Graphics.DrawText("Route C Stop 21 Hold LShift Key And Press U", GetResF(0.005f, false), GetResF(0.52f, true), Color.AntiqueWhite);
                }

                //This Set of on-screen text is for Route_D.
                else if (Route_D == true)
                {
                    // Route D's list stops at 20 rows, ending at 0.50 with T. It shows only when
                    // Route_A to Route_C are all false.
                    e.Graphics.DrawText("Route List", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Select The Last Stop which has Failed", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                    // Stop 1 at 0.12 with A, as in the other lists.
                    e.Graphics.DrawText("Route D Stop 1 Hold LShift Key And Press A", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 2 Hold LShift Key And Press B", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 3 Hold LShift Key And Press C", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 4 Hold LShift Key And Press D", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 5 Hold LShift Key And Press E", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 6 Hold LShift Key And Press F", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 7 Hold LShift Key And Press G", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 8 Hold LShift Key And Press H", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 9 Hold LShift Key And Press I", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                    // Stop 10 at 0.30 with J.
                    e.Graphics.DrawText("Route D Stop 10 Hold LShift Key And Press J", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 11 Hold LShift Key And Press K", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 12 Hold LShift Key And Press L", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 13 Hold LShift Key And Press M", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 14 Hold LShift Key And Press N", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 15 Hold LShift Key And Press O", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 16 Hold LShift Key And Press P", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 17 Hold LShift Key And Press Q", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 18 Hold LShift Key And Press R", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route D Stop 19 Hold LShift Key And Press S", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                    // Final Route D row: 0.12 + 19 × 0.02 = 0.50 with T.
                    e.Graphics.DrawText("Route D Stop 20 Hold LShift Key And Press T", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                }

                //This Set of on-screen text is for Route_E.
                else if (Route_E == true)
                {
                    // Route E is checked last, so its fail list only shows when Route_A to Route_D
                    // are all false. Like Route D, it has 20 stop rows.
                    e.Graphics.DrawText("Route List", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Select The Last Stop which has Failed", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                    // Stop 1 at 0.12 with A.
                    e.Graphics.DrawText("Route E Stop 1 Hold LShift Key And Press A", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 2 Hold LShift Key And Press B", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 3 Hold LShift Key And Press C", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 4 Hold LShift Key And Press D", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 5 Hold LShift Key And Press E", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 6 Hold LShift Key And Press F", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 7 Hold LShift Key And Press G", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 8 Hold LShift Key And Press H", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 9 Hold LShift Key And Press I", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                    // Stop 10 at 0.30 with J.
                    e.Graphics.DrawText("Route E Stop 10 Hold LShift Key And Press J", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 11 Hold LShift Key And Press K", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 12 Hold LShift Key And Press L", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 13 Hold LShift Key And Press M", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 14 Hold LShift Key And Press N", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 15 Hold LShift Key And Press O", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 16 Hold LShift Key And Press P", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 17 Hold LShift Key And Press Q", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 18 Hold LShift Key And Press R", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                    e.Graphics.DrawText("Route E Stop 19 Hold LShift Key And Press S", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                    // Stop 20 at 0.50 with T ends Route E's list and the whole fail section.
                    e.Graphics.DrawText("Route E Stop 20 Hold LShift Key And Press T", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                }
            }

            //This Section of text shows during a Route using Next Stop/Last Stop

            if (App_On == true && Route_On == true)
            {
                //This displays the 'Next Stop' and 'Last Stop' messages for Route A

                if (Route_A == true)
                {
                    // Next/last-stop text needs App_On and Route_On and follows A to E precedence.
                    // Within a route, station is tested first, then stop1 upward, and the first
                    // true flag picks what is drawn. At the station no stop has been passed yet,
                    // so only the next-stop line is drawn.
                    if (station == true) { e.Graphics.DrawText("Next Stop: 1: Cassidy St, Algonquin.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen); }

                    else if (stop1 == true)
                    {
                        // With stop1 true, the last stop is 1 and the next is 2. Each later branch
                        // shifts both by one, so stopN shows last N and next N + 1.
                        e.Graphics.DrawText("Last Stop: 1: Cassidy St, Algonquin.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // Both lines sit at the fixed LastStopX/Y and NextStopX/Y spots, so at
                        // most one last-stop line and one next-stop line appear per call.
                        e.Graphics.DrawText("Next Stop: 2: Dukes Expressway, Algonquin.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop2 == true)
                    {
                        // Each name is written twice: once as a next-stop string and once as a
                        // last-stop string in the following branch. Renaming a stop means editing
                        // both literals; for stop 1, the station branch holds the first copy.
                        e.Graphics.DrawText("Last Stop: 2: Dukes Expressway, Algonquin.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // Example: stop2 true draws last stop 2 and next stop 3. Stop 3 is the
                        // stop the fail list pairs with C.
                        e.Graphics.DrawText("Next Stop: 3: Saratoga Ave, Willis.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop3 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 3: Saratoga Ave, Willis.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop3 true: last 3, next 4.
                        e.Graphics.DrawText("Next Stop: 4: Howards St, Cleves Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop4 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 4: Howards St, Cleves Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop4 true: last 4, next 5.
                        e.Graphics.DrawText("Next Stop: 5: Huntingdon St, Charleston Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop5 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 5: Huntingdon St, Charleston Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // Stops 6 and 7 share a street pair, so their names carry (A) and (B)
                        // suffixes to tell them apart on screen.
                        e.Graphics.DrawText("Next Stop: 6: Albany Ave, Union Drive East. (A)", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop6 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 6: Albany Ave, Union Drive East. (A)", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop6 true: the last line shows the (A) stop and the next line the (B)
                        // stop at the same crossing.
                        e.Graphics.DrawText("Next Stop: 7: Albany Ave, Union Drive East. (B)", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop7 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 7: Albany Ave, Union Drive East. (B)", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop7 true: last is the (B) stop, next is stop 8.
                        e.Graphics.DrawText("Next Stop: 8: Topaz St, Lancaster.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop8 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 8: Topaz St, Lancaster.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop8 true: last 8, next 9.
                        e.Graphics.DrawText("Next Stop: 9: Frankfort Ave, Silicon St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop9 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 9: Frankfort Ave, Silicon St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop9 true: last 9, next 10.
                        e.Graphics.DrawText("Next Stop: 10: Frankfort Ave, Middle Park.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop10 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 10: Frankfort Ave, Middle Park.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop10 true: last 10, next 11.
                        e.Graphics.DrawText("Next Stop: 11: Frankfort Ave, Hell Gate.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop11 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 11: Frankfort Ave, Hell Gate.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop11 true: last 11, next 12.
                        e.Graphics.DrawText("Next Stop: 12: Denver-Exeter Ave, Jade St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop12 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 12: Denver-Exeter Ave, Jade St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop12 true: last 12, next 13.
                        e.Graphics.DrawText("Next Stop: 13: Galveston Ave, Iron St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop13 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 13: Galveston Ave, Iron St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop13 true: last 13, next 14.
                        e.Graphics.DrawText("Next Stop: 14: Frankfort Ave, Garnet St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop14 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 14: Frankfort Ave, Garnet St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop14 true: last 14, next 15.
                        e.Graphics.DrawText("Next Stop: 15: South Parkway, Castle Gardens.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop15 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 15: South Parkway, Castle Gardens.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop15 true: last 15, next 16.
                        e.Graphics.DrawText("Next Stop: 16: Flatfish Plaice, Union Drive East.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop16 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 16: Flatfish Plaice, Union Drive East.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop16 true: last 16, next 17.
                        e.Graphics.DrawText("Next Stop: 17: Borlock Rd, Bridge Lane South.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop17 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 17: Borlock Rd, Bridge Lane South.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop17 true: last 17, next 18.
                        e.Graphics.DrawText("Next Stop: 18: Albany Ave, Jade St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop18 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 18: Albany Ave, Jade St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop18 true: last 18, next 19.
                        e.Graphics.DrawText("Next Stop: 19: Nickel St, Middle Park East.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop19 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 19: Nickel St, Middle Park East.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop19 true: last 19, next 20.
                        e.Graphics.DrawText("Next Stop: 20: Galveston Ave, Hell Gate.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop20 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 20: Galveston Ave, Hell Gate.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop20 true: last 20, next 21.
                        e.Graphics.DrawText("Next Stop: 21: Jade St, Bismarck Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop21 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 21: Jade St, Bismarck Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop21 true: last 21, next 22, Route A's final numbered stop.
                        e.Graphics.DrawText("Next Stop: 22: Bismarck Ave, Algonquin Bridge.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop23 == true)
                    {
                        // The closing branch is keyed on stop23; when it is true, the last stop
                        // drawn is 22 and the next line announces the end of the route. If none of
                        // station, stop1 to stop21 or stop23 is true, Route A draws neither line.
                        e.Graphics.DrawText("Last Stop: 22: Bismarck Ave, Algonquin Bridge.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // This end-of-route string is identical in all five routes, so changing
                        // the terminus text means editing five literals.
                        e.Graphics.DrawText("Next Stop: End Of Route: Montauk Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }
                }

                //This displays the 'Next Stop' and 'Last Stop' messages for Route B

                else if (Route_B == true)
                {
                    // Route B's chain mirrors Route A's but runs only to stop20, then closes on
                    // stop23 with last stop 21. The station branch again draws only the next stop.
                    if (station == true) { e.Graphics.DrawText("Next Stop: 1: Oneida Ave, Outlook.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen); }

                    else if (stop1 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 1: Oneida Ave, Outlook.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop1 true: last 1, next 2, the same N and N + 1 pattern as Route A.
                        e.Graphics.DrawText("Next Stop: 2: Diamond St, Bismarck Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop2 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 2: Diamond St, Bismarck Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop2 true: last 2, next 3.
                        e.Graphics.DrawText("Next Stop: 3: Columbus Ave, Diamond St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop3 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 3: Columbus Ave, Diamond St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 4: South Parkway, Denver Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop4 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 4: South Parkway, Denver Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 5: Galveston Ave, Hematite St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop5 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 5: Galveston Ave, Hematite St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 6: Galveston Ave, Jade St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop6 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 6: Galveston Ave, Jade St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop6 true: last 6, next 7.
                        e.Graphics.DrawText("Next Stop: 7: Galveston Ave, Hell Gate.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop7 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 7: Galveston Ave, Hell Gate.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 8: Frankfort Ave, Middle Park.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop8 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 8: Frankfort Ave, Middle Park.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 9: Frankfort Ave, Silicon st.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop9 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 9: Frankfort Ave, Silicon St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 10: Topaz St, Frankfort Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop10 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 10: Topaz St, Frankfort Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop10 true: last 10, next 11.
                        e.Graphics.DrawText("Next Stop: 11: Applewhite St, Hubbard Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop11 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 11: Applewhite St, Hubbard Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 12: Applewhite St, Alderney City.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop12 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 12: Applewhite St, Alderney City.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 13: Jonestown Ave, Applewhite St", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop13 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 13: Jonestown Ave, Applewhite St", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 14: Asahara Rd, Alderney city.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop14 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 14: Asahara Rd, Alderney city.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 15: Mahesh ave, Rand Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop15 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 15: Mahesh ave, Rand Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop15 true: last 15, next 16.
                        e.Graphics.DrawText("Next Stop: 16: Mahesh Ave, Rael ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop16 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 16: Mahesh Ave, Rael ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 17: Franklin St, Bridger st.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop17 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 17: Franklin St, Bridger st.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 18: Topaz st, Lancaster.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop18 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 18: Topaz st, Lancaster.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 19: Bismarck Ave, Silicon St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop19 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 19: Bismarck Ave, Silicon St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 20: Bismarck ave, Middle Park East.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop20 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 20: Bismarck ave, Middle Park East.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop20 true: last 20, next 21, Route B's final numbered stop.
                        e.Graphics.DrawText("Next Stop: 21: Columbus Ave, Star Junction.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop23 == true)
                    {
                        // Keyed on stop23 like Route A's close, but the last stop drawn here is
                        // 21.
                        e.Graphics.DrawText("Last Stop: 21: Columbus Ave, Star Junction.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // The same terminus literal as the other four routes.
                        e.Graphics.DrawText("Next Stop: End Of Route: Montauk Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }
                }

                //This displays the 'Next Stop' and 'Last Stop' messages for Route C

                else if (Route_C == true)
                {
                    // Route C follows the same pattern: station shows only the next stop, stopN
                    // shows N and N + 1, and stop23 closes the list with last stop 21.
                    if (station == true) { e.Graphics.DrawText("Next Stop: 1: Dukes Boulevard, Cerveza heights.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen); }


                    else if (stop1 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 1: Dukes Boulevard, Cerveza heights.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop1 true: last 1, next 2.
                        e.Graphics.DrawText("Next Stop: 2: Livingston st, Bunker Hill ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop2 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 2: Livingston st, Bunker Hill ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 3: Algonquin, Dukes Expressway.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop3 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 3: Algonquin, Dukes Expressway.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 4: Dukes Expressway, shinnecock Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop4 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 4: Dukes Expressway, shinnecock Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 5: Crockett Ave, Wappinger Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop5 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 5: Crockett Ave, Wappinger Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 6: Mohawk Ave, Dukes Expressway.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop6 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 6: Mohawk Ave, Dukes Expressway.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop6 true: last 6, next 7.
                        e.Graphics.DrawText("Next Stop: 7: Albany Ave, Diamond St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop7 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 7: Albany Ave, Diamond St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 8: Borlock Rd, Emerald St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop8 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 8: Borlock Rd, Emerald St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 9: Albany Ave, Presidents City.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop9 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 9: Albany Ave, Presidents City.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 10: Galveston Ave, Lorimar St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop10 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 10: Galveston Ave, Lorimar St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop10 true: last 10, next 11.
                        e.Graphics.DrawText("Next Stop: 11: Galveston Ave, vauxite St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop11 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 11: Galveston Ave, vauxite St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 12: Exeter ave, Xenotime St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop12 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 12: Exeter ave, Xenotime St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 13: Vespucci Circus, Northwood.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop13 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 13: Vespucci Circus, Northwood.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 14: Bismarck Ave, silicon St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop14 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 14: Bismarck Ave, silicon St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 15: Columbus Ave, Star Junction.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop15 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 15: Columbus Ave, Star Junction.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop15 true: last 15, next 16.
                        e.Graphics.DrawText("Next Stop: 16: Columbus Ave, Emerald St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop16 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 16: Columbus Ave, Emerald St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 17: Calcium St, Amsterdam Lane.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop17 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 17: Calcium St, Amsterdam Lane.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 18: Albany Ave, Barium St.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop18 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 18: Albany Ave, Barium St.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 19: Barium St, Bismarck Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop19 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 19: Barium St, Bismarck Ave.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 20: South Parkway, Union Drive East.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop20 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 20: South Parkway, Union Drive East.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop20 true: next stop 21 is Route C's last numbered stop.
                        e.Graphics.DrawText("Next Stop: 21: Albany Ave, Bridge lane south.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop23 == true)
                    {
                        // Closing branch on stop23: last stop 21, then the end-of-route line.
                        e.Graphics.DrawText("Last Stop: 21: Albany Ave, Bridge lane south.", GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: End Of Route: Montauk Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }
                }

                //This displays the 'Next Stop' and 'Last Stop' messages for Route D

                else if (Route_D == true)
                {
                    // Route D builds its names at draw time from World.GetStreetName on BusStop1D
                    // to BusStop20D. Each label is whatever street name the game returns for that
                    // stored position, looked up again on every call; moving a stop's position
                    // changes its label with no string edits.
                    if (station == true) { e.Graphics.DrawText("Next Stop: 1: " + World.GetStreetName(BusStop1D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen); }

                    else if (stop1 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 1: " + World.GetStreetName(BusStop1D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // Each branch makes two lookups. The last stop uses the same position as
                        // the previous branch's next stop, so stop N's position feeds both
                        // strings.
                        e.Graphics.DrawText("Next Stop: 2: " + World.GetStreetName(BusStop2D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop2 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 2: " + World.GetStreetName(BusStop2D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop2 true: names from BusStop2D and BusStop3D.
                        e.Graphics.DrawText("Next Stop: 3: " + World.GetStreetName(BusStop3D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop3 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 3: " + World.GetStreetName(BusStop3D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 4: " + World.GetStreetName(BusStop4D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop4 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 4: " + World.GetStreetName(BusStop4D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 5: " + World.GetStreetName(BusStop5D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop5 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 5: " + World.GetStreetName(BusStop5D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 6: " + World.GetStreetName(BusStop6D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop6 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 6: " + World.GetStreetName(BusStop6D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop6 true: names from BusStop6D and BusStop7D.
                        e.Graphics.DrawText("Next Stop: 7: " + World.GetStreetName(BusStop7D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop7 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 7: " + World.GetStreetName(BusStop7D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 8: " + World.GetStreetName(BusStop8D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop8 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 8: " + World.GetStreetName(BusStop8D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 9: " + World.GetStreetName(BusStop9D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop9 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 9: " + World.GetStreetName(BusStop9D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 10: " + World.GetStreetName(BusStop10D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop10 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 10: " + World.GetStreetName(BusStop10D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop10 true: names from BusStop10D and BusStop11D.
                        e.Graphics.DrawText("Next Stop: 11: " + World.GetStreetName(BusStop11D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop11 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 11: " + World.GetStreetName(BusStop11D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 12: " + World.GetStreetName(BusStop12D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop12 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 12: " + World.GetStreetName(BusStop12D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 13: " + World.GetStreetName(BusStop13D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop13 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 13: " + World.GetStreetName(BusStop13D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 14: " + World.GetStreetName(BusStop14D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop14 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 14: " + World.GetStreetName(BusStop14D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 15: " + World.GetStreetName(BusStop15D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop15 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 15: " + World.GetStreetName(BusStop15D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop15 true: names from BusStop15D and BusStop16D.
                        e.Graphics.DrawText("Next Stop: 16: " + World.GetStreetName(BusStop16D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop16 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 16: " + World.GetStreetName(BusStop16D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 17: " + World.GetStreetName(BusStop17D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop17 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 17: " + World.GetStreetName(BusStop17D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 18: " + World.GetStreetName(BusStop18D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop18 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 18: " + World.GetStreetName(BusStop18D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 19: " + World.GetStreetName(BusStop19D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop19 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 19: " + World.GetStreetName(BusStop19D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop19 true gives last 19 and next 20. The next branch tested is the
                        // stop23 close, so Route D's next-stop numbers run from 1 to 20.
                        e.Graphics.DrawText("Next Stop: 20: " + World.GetStreetName(BusStop20D), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop23 == true)
                    {
                        // stop23 true: last stop 20, looked up at BusStop20D, then the
                        // end-of-route text, which is a fixed literal rather than a lookup.
                        e.Graphics.DrawText("Last Stop: 20: " + World.GetStreetName(BusStop20D), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: End Of Route: Montauk Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }
                }

                //This displays the 'Next Stop' and 'Last Stop' messages for Route E

                else if (Route_E == true)
                {
                    // Route E uses the same street-name lookups on BusStop1E to BusStop20E, and
                    // the same branch order, as Route D.
                    if (station == true) { e.Graphics.DrawText("Next Stop: 1: " + World.GetStreetName(BusStop1E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen); }

                    else if (stop1 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 1: " + World.GetStreetName(BusStop1E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop1 true: the last and next names come from BusStop1E and BusStop2E.
                        e.Graphics.DrawText("Next Stop: 2: " + World.GetStreetName(BusStop2E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop2 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 2: " + World.GetStreetName(BusStop2E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 3: " + World.GetStreetName(BusStop3E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop3 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 3: " + World.GetStreetName(BusStop3E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 4: " + World.GetStreetName(BusStop4E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop4 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 4: " + World.GetStreetName(BusStop4E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 5: " + World.GetStreetName(BusStop5E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop5 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 5: " + World.GetStreetName(BusStop5E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 6: " + World.GetStreetName(BusStop6E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop6 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 6: " + World.GetStreetName(BusStop6E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop6 true: names from BusStop6E and BusStop7E.
                        e.Graphics.DrawText("Next Stop: 7: " + World.GetStreetName(BusStop7E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop7 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 7: " + World.GetStreetName(BusStop7E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 8: " + World.GetStreetName(BusStop8E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop8 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 8: " + World.GetStreetName(BusStop8E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 9: " + World.GetStreetName(BusStop9E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop9 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 9: " + World.GetStreetName(BusStop9E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 10: " + World.GetStreetName(BusStop10E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop10 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 10: " + World.GetStreetName(BusStop10E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop10 true: names from BusStop10E and BusStop11E.
                        e.Graphics.DrawText("Next Stop: 11: " + World.GetStreetName(BusStop11E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop11 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 11: " + World.GetStreetName(BusStop11E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 12: " + World.GetStreetName(BusStop12E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop12 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 12: " + World.GetStreetName(BusStop12E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 13: " + World.GetStreetName(BusStop13E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop13 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 13: " + World.GetStreetName(BusStop13E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 14: " + World.GetStreetName(BusStop14E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop14 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 14: " + World.GetStreetName(BusStop14E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 15: " + World.GetStreetName(BusStop15E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop15 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 15: " + World.GetStreetName(BusStop15E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop15 true: names from BusStop15E and BusStop16E.
                        e.Graphics.DrawText("Next Stop: 16: " + World.GetStreetName(BusStop16E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop16 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 16: " + World.GetStreetName(BusStop16E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 17: " + World.GetStreetName(BusStop17E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop17 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 17: " + World.GetStreetName(BusStop17E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 18: " + World.GetStreetName(BusStop18E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop18 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 18: " + World.GetStreetName(BusStop18E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: 19: " + World.GetStreetName(BusStop19E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop19 == true)
                    {
                        e.Graphics.DrawText("Last Stop: 19: " + World.GetStreetName(BusStop19E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        // stop19 true: last 19, next 20 from BusStop20E.
                        e.Graphics.DrawText("Next Stop: 20: " + World.GetStreetName(BusStop20E), GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }

                    else if (stop23 == true)
                    {
                        // Closing branch on stop23 with last stop 20. The terminus text is the
                        // same literal routes A to D use.
                        e.Graphics.DrawText("Last Stop: 20: " + World.GetStreetName(BusStop20E), GetResF(LastStopX, false), GetResF(LastStopY, true), Color.DarkOliveGreen);
                        e.Graphics.DrawText("Next Stop: End Of Route: Montauk Ave.", GetResF(NextStopX, false), GetResF(NextStopY, true), Color.DarkOliveGreen);
                    }
                }
            }

            //This On-Screen Text Is For Passenger Bus Pass Text
            if (App_On == true && Route_A == true)
            {
                // Route A's passenger prompts need App_On and Route_A but not Route_On, so they
                // show near a Route A stop even when no run is active. Each route has its own if
                // block here, so two true route flags run two sets of tests, and both can draw at
                // the same header spot.
                Vector3 Player0 = Player.Character.Position; //Player Position. 
                {
                    // The bare braces only open a scope. Stops are tested from BusStop1 to
                    // BusStop22 with a strict radius of 8, and the first stop in range wins: a
                    // player 5 from BusStop3 and 6 from BusStop4 sees only Stop3.
                    if (Player0.DistanceTo(BusStop1) < 8)
                    {
                        // The stop header goes at (0.005, 0.005) with the street the game reports
                        // at BusStop1. The number follows "Stop" with no space, as in "Stop1: ".
                        e.Graphics.DrawText("Stop1: " + World.GetStreetName(BusStop1), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // Every passenger prompt in routes A to E uses this text at the shared
                        // L2R/U2D position, so moving the prompt means changing only those two
                        // values.
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop2) < 8)
                    {
                        // Stop 2 is tested only after BusStop1 is 8 or more away.
                        e.Graphics.DrawText("Stop2: " + World.GetStreetName(BusStop2), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop3) < 8)
                    {
                        e.Graphics.DrawText("Stop3: " + World.GetStreetName(BusStop3), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop4) < 8)
                    {
                        e.Graphics.DrawText("Stop4: " + World.GetStreetName(BusStop4), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop5) < 8)
                    {
                        e.Graphics.DrawText("Stop5: " + World.GetStreetName(BusStop5), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop6) < 8)
                    {
                        // Stop 6 header; reached only when stops 1 to 5 are all out of range.
                        e.Graphics.DrawText("Stop6: " + World.GetStreetName(BusStop6), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop7) < 8)
                    {
                        e.Graphics.DrawText("Stop7: " + World.GetStreetName(BusStop7), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop8) < 8)
                    {
                        e.Graphics.DrawText("Stop8: " + World.GetStreetName(BusStop8), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop9) < 8)
                    {
                        e.Graphics.DrawText("Stop9: " + World.GetStreetName(BusStop9), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player0.DistanceTo(BusStop10) < 8)
                    {
                        // Stop 10 is tested only after stops 1 to 9 are all 8 or more away.
                        e.Graphics.DrawText("Stop10: " + World.GetStreetName(BusStop10), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                    else if (Player0.DistanceTo(BusStop11) < 8)
                    {
                        e.Graphics.DrawText("Stop11: " + World.GetStreetName(BusStop11), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop12) < 8)
                    {
                        e.Graphics.DrawText("Stop12: " + World.GetStreetName(BusStop12), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop13) < 8)
                    {
                        e.Graphics.DrawText("Stop13: " + World.GetStreetName(BusStop13), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop14) < 8)
                    {
                        e.Graphics.DrawText("Stop14: " + World.GetStreetName(BusStop14), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop15) < 8)
                    {
                        // Stop 15 header, same layout as every other stop.
                        e.Graphics.DrawText("Stop15: " + World.GetStreetName(BusStop15), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop16) < 8)
                    {
                        e.Graphics.DrawText("Stop16: " + World.GetStreetName(BusStop16), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop17) < 8)
                    {
                        e.Graphics.DrawText("Stop17: " + World.GetStreetName(BusStop17), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop18) < 8)
                    {
                        e.Graphics.DrawText("Stop18: " + World.GetStreetName(BusStop18), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop19) < 8)
                    {
                        e.Graphics.DrawText("Stop19: " + World.GetStreetName(BusStop19), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop20) < 8)
                    {
                        // Stop 20 header; Routes D and E also end their prompt lists at 20.
                        e.Graphics.DrawText("Stop20: " + World.GetStreetName(BusStop20), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop21) < 8)
                    {
                        e.Graphics.DrawText("Stop21: " + World.GetStreetName(BusStop21), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player0.DistanceTo(BusStop22) < 8)
                    {
                        // BusStop22 is the last position tested. A player 8 or more from every
                        // Route A stop gets neither header nor prompt.
                        e.Graphics.DrawText("Stop22: " + World.GetStreetName(BusStop22), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                }
            }

            //This On-Screen Text Is For Route_B Passenger Bus Pass Location Text
            if (App_On == true && Route_B == true)
            {
                // Route B's block reads the position again rather than reusing an earlier local.
                // Each section works on its own sample, taken at that point in the call.
                Vector3 Player01 = Player.Character.Position; //Player Position. 
                {
                    // Route B tests BusStop1B to BusStop21B in order with the same strict radius
                    // of 8 as Route A.
                    if (Player01.DistanceTo(BusStop1B) < 8)
                    {
                        // Header and prompt positions match Route A's; only the stored stop
                        // position and its street name differ.
                        e.Graphics.DrawText("Stop1: " + World.GetStreetName(BusStop1B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop2B) < 8)
                    {
                        e.Graphics.DrawText("Stop2: " + World.GetStreetName(BusStop2B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop3B) < 8)
                    {
                        e.Graphics.DrawText("Stop3: " + World.GetStreetName(BusStop3B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop4B) < 8)
                    {
                        e.Graphics.DrawText("Stop4: " + World.GetStreetName(BusStop4B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop5B) < 8)
                    {
                        e.Graphics.DrawText("Stop5: " + World.GetStreetName(BusStop5B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop6B) < 8)
                    {
                        // Stop 6 of Route B; tested once stops 1 to 5 are out of range.
                        e.Graphics.DrawText("Stop6: " + World.GetStreetName(BusStop6B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop7B) < 8)
                    {
                        e.Graphics.DrawText("Stop7: " + World.GetStreetName(BusStop7B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop8B) < 8)
                    {
                        e.Graphics.DrawText("Stop8: " + World.GetStreetName(BusStop8B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop9B) < 8)
                    {
                        e.Graphics.DrawText("Stop9: " + World.GetStreetName(BusStop9B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player01.DistanceTo(BusStop10B) < 8)
                    {
                        // Stop 10 of Route B.
                        e.Graphics.DrawText("Stop10: " + World.GetStreetName(BusStop10B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                    else if (Player01.DistanceTo(BusStop11B) < 8)
                    {
                        e.Graphics.DrawText("Stop11: " + World.GetStreetName(BusStop11B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop12B) < 8)
                    {
                        e.Graphics.DrawText("Stop12: " + World.GetStreetName(BusStop12B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop13B) < 8)
                    {
                        e.Graphics.DrawText("Stop13: " + World.GetStreetName(BusStop13B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop14B) < 8)
                    {
                        e.Graphics.DrawText("Stop14: " + World.GetStreetName(BusStop14B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop15B) < 8)
                    {
                        // Stop 15 of Route B.
                        e.Graphics.DrawText("Stop15: " + World.GetStreetName(BusStop15B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop16B) < 8)
                    {
                        e.Graphics.DrawText("Stop16: " + World.GetStreetName(BusStop16B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop17B) < 8)
                    {
                        e.Graphics.DrawText("Stop17: " + World.GetStreetName(BusStop17B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop18B) < 8)
                    {
                        e.Graphics.DrawText("Stop18: " + World.GetStreetName(BusStop18B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop19B) < 8)
                    {
                        e.Graphics.DrawText("Stop19: " + World.GetStreetName(BusStop19B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop20B) < 8)
                    {
                        e.Graphics.DrawText("Stop20: " + World.GetStreetName(BusStop20B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player01.DistanceTo(BusStop21B) < 8)
                    {
                        e.Graphics.DrawText("Stop21: " + World.GetStreetName(BusStop21B), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // BusStop21B is Route B's final test, matching its 21 fail-list rows.
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                }
            }

            //This On-Screen Text Is For Route_C Passenger Bus Pass Location Text
            if (App_On == true && Route_C == true)
            {
                // Route C's block uses BusStop1C to BusStop21C with radius 8, sampling the
                // position afresh.
                Vector3 Player02 = Player.Character.Position; //Player Position. 
                {
                    // Lower-numbered stops still win where ranges overlap, so the earlier stop
                    // number is shown.
                    if (Player02.DistanceTo(BusStop1C) < 8)
                    {
                        // Stop 1 header for Route C at the shared (0.005, 0.005) spot.
                        e.Graphics.DrawText("Stop1: " + World.GetStreetName(BusStop1C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop2C) < 8)
                    {
                        e.Graphics.DrawText("Stop2: " + World.GetStreetName(BusStop2C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop3C) < 8)
                    {
                        e.Graphics.DrawText("Stop3: " + World.GetStreetName(BusStop3C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop4C) < 8)
                    {
                        e.Graphics.DrawText("Stop4: " + World.GetStreetName(BusStop4C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop5C) < 8)
                    {
                        e.Graphics.DrawText("Stop5: " + World.GetStreetName(BusStop5C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop6C) < 8)
                    {
                        e.Graphics.DrawText("Stop6: " + World.GetStreetName(BusStop6C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop7C) < 8)
                    {
                        // Stop 7 draws only when TempText is also true. Being within 8 of
                        // BusStop7C still ends the chain, so with TempText false nothing is drawn,
                        // even if a later stop is also in range.
                        if (TempText == true)
                        {
                            // Inside the TempText gate; otherwise identical to the other stop
                            // headers.
                            e.Graphics.DrawText("Stop7: " + World.GetStreetName(BusStop7C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                            e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                        }

                    }
                    else if (Player02.DistanceTo(BusStop8C) < 8)
                    {
                        e.Graphics.DrawText("Stop8: " + World.GetStreetName(BusStop8C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop9C) < 8)
                    {
                        e.Graphics.DrawText("Stop9: " + World.GetStreetName(BusStop9C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player02.DistanceTo(BusStop10C) < 8)
                    {
                        // Stop 10 of Route C, reached only if neither the stop 7 branch nor any
                        // earlier one was entered.
                        e.Graphics.DrawText("Stop10: " + World.GetStreetName(BusStop10C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                    else if (Player02.DistanceTo(BusStop11C) < 8)
                    {
                        e.Graphics.DrawText("Stop11: " + World.GetStreetName(BusStop11C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop12C) < 8)
                    {
                        e.Graphics.DrawText("Stop12: " + World.GetStreetName(BusStop12C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop13C) < 8)
                    {
                        e.Graphics.DrawText("Stop13: " + World.GetStreetName(BusStop13C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop14C) < 8)
                    {
                        e.Graphics.DrawText("Stop14: " + World.GetStreetName(BusStop14C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop15C) < 8)
                    {
                        e.Graphics.DrawText("Stop15: " + World.GetStreetName(BusStop15C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop16C) < 8)
                    {
                        e.Graphics.DrawText("Stop16: " + World.GetStreetName(BusStop16C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop17C) < 8)
                    {
                        e.Graphics.DrawText("Stop17: " + World.GetStreetName(BusStop17C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop18C) < 8)
                    {
                        // Stop 18 has the same TempText gate as stop 7. In range with TempText
                        // false draws nothing and skips the tests for stops 19 to 21.
                        if (TempText == true)
                        {
                            // Drawn only with TempText true.
                            e.Graphics.DrawText("Stop18: " + World.GetStreetName(BusStop18C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                            e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                        }
                    }

                    else if (Player02.DistanceTo(BusStop19C) < 8)
                    {
                        e.Graphics.DrawText("Stop19: " + World.GetStreetName(BusStop19C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop20C) < 8)
                    {
                        e.Graphics.DrawText("Stop20: " + World.GetStreetName(BusStop20C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player02.DistanceTo(BusStop21C) < 8)
                    {
                        e.Graphics.DrawText("Stop21: " + World.GetStreetName(BusStop21C), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // BusStop21C is the last test in Route C's chain.
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                }
            }

            //This On-Screen Text Is For Route_D Passenger Bus Pass Location Text
            if (App_On == true && Route_D == true)
            {
                // Route D's prompts use a strict radius of 13 instead of 8, over BusStop1D to
                // BusStop20D. These are the same positions whose street names feed Route D's
                // next/last-stop lines.
                Vector3 Player03 = Player.Character.Position; //Player Position. 
                {
                    // Example: a player 12 from BusStop1D gets the Stop1 prompt here, while the
                    // same distance from a Route A stop would show nothing.
                    if (Player03.DistanceTo(BusStop1D) < 13)
                    {
                        // The header's street name comes from BusStop1D, the same lookup used for
                        // Route D's station next-stop line.
                        e.Graphics.DrawText("Stop1: " + World.GetStreetName(BusStop1D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop2D) < 13)
                    {
                        e.Graphics.DrawText("Stop2: " + World.GetStreetName(BusStop2D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop3D) < 13)
                    {
                        e.Graphics.DrawText("Stop3: " + World.GetStreetName(BusStop3D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop4D) < 13)
                    {
                        e.Graphics.DrawText("Stop4: " + World.GetStreetName(BusStop4D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop5D) < 13)
                    {
                        e.Graphics.DrawText("Stop5: " + World.GetStreetName(BusStop5D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop6D) < 13)
                    {
                        // Stop 6 of Route D, tested with the wider 13 radius.
                        e.Graphics.DrawText("Stop6: " + World.GetStreetName(BusStop6D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop7D) < 13)
                    {
                        e.Graphics.DrawText("Stop7: " + World.GetStreetName(BusStop7D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop8D) < 13)
                    {
                        e.Graphics.DrawText("Stop8: " + World.GetStreetName(BusStop8D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop9D) < 13)
                    {
                        e.Graphics.DrawText("Stop9: " + World.GetStreetName(BusStop9D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player03.DistanceTo(BusStop10D) < 13)
                    {
                        // Stop 10 of Route D.
                        e.Graphics.DrawText("Stop10: " + World.GetStreetName(BusStop10D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                    else if (Player03.DistanceTo(BusStop11D) < 13)
                    {
                        e.Graphics.DrawText("Stop11: " + World.GetStreetName(BusStop11D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop12D) < 13)
                    {
                        e.Graphics.DrawText("Stop12: " + World.GetStreetName(BusStop12D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop13D) < 13)
                    {
                        e.Graphics.DrawText("Stop13: " + World.GetStreetName(BusStop13D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop14D) < 13)
                    {
                        e.Graphics.DrawText("Stop14: " + World.GetStreetName(BusStop14D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop15D) < 13)
                    {
                        // Stop 15 of Route D.
                        e.Graphics.DrawText("Stop15: " + World.GetStreetName(BusStop15D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop16D) < 13)
                    {
                        e.Graphics.DrawText("Stop16: " + World.GetStreetName(BusStop16D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop17D) < 13)
                    {
                        e.Graphics.DrawText("Stop17: " + World.GetStreetName(BusStop17D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop18D) < 13)
                    {
                        e.Graphics.DrawText("Stop18: " + World.GetStreetName(BusStop18D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }

                    else if (Player03.DistanceTo(BusStop19D) < 13)
                    {
                        e.Graphics.DrawText("Stop19: " + World.GetStreetName(BusStop19D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player03.DistanceTo(BusStop20D) < 13)
                    {
                        e.Graphics.DrawText("Stop20: " + World.GetStreetName(BusStop20D), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // BusStop20D closes the chain; Route D has no 21st stop test.
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                }
            }

            //This On-Screen Text Is For Route_E Passenger Bus Pass Location Text
            if (App_On == true && Route_E == true)
            {
                // Route E matches Route D: a radius of 13 over BusStop1E to BusStop20E.
                Vector3 Player04 = Player.Character.Position; //Player Position. 
                {
                    // At exactly 13 units the test fails, since every comparison here is strict
                    // less-than.
                    if (Player04.DistanceTo(BusStop1E) < 13)
                    {
                        // Street name looked up at BusStop1E, as in Route E's next-stop line.
                        e.Graphics.DrawText("Stop1: " + World.GetStreetName(BusStop1E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop2E) < 13)
                    {
                        e.Graphics.DrawText("Stop2: " + World.GetStreetName(BusStop2E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop3E) < 13)
                    {
                        e.Graphics.DrawText("Stop3: " + World.GetStreetName(BusStop3E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop4E) < 13)
                    {
                        e.Graphics.DrawText("Stop4: " + World.GetStreetName(BusStop4E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop5E) < 13)
                    {
                        e.Graphics.DrawText("Stop5: " + World.GetStreetName(BusStop5E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop6E) < 13)
                    {
                        e.Graphics.DrawText("Stop6: " + World.GetStreetName(BusStop6E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop7E) < 13)
                    {
                        e.Graphics.DrawText("Stop7: " + World.GetStreetName(BusStop7E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop8E) < 13)
                    {
                        e.Graphics.DrawText("Stop8: " + World.GetStreetName(BusStop8E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop9E) < 13)
                    {
                        e.Graphics.DrawText("Stop9: " + World.GetStreetName(BusStop9E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }
                    else if (Player04.DistanceTo(BusStop10E) < 13)
                    {
                        // Stop 10 of Route E.
                        e.Graphics.DrawText("Stop10: " + World.GetStreetName(BusStop10E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }
                    else if (Player04.DistanceTo(BusStop11E) < 13)
                    {
                        e.Graphics.DrawText("Stop11: " + World.GetStreetName(BusStop11E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop12E) < 13)
                    {
                        e.Graphics.DrawText("Stop12: " + World.GetStreetName(BusStop12E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop13E) < 13)
                    {
                        e.Graphics.DrawText("Stop13: " + World.GetStreetName(BusStop13E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop14E) < 13)
                    {
                        e.Graphics.DrawText("Stop14: " + World.GetStreetName(BusStop14E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop15E) < 13)
                    {
                        e.Graphics.DrawText("Stop15: " + World.GetStreetName(BusStop15E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop16E) < 13)
                    {
                        e.Graphics.DrawText("Stop16: " + World.GetStreetName(BusStop16E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop17E) < 13)
                    {
                        e.Graphics.DrawText("Stop17: " + World.GetStreetName(BusStop17E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop18E) < 13)
                    {
                        e.Graphics.DrawText("Stop18: " + World.GetStreetName(BusStop18E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);

                    }

                    else if (Player04.DistanceTo(BusStop19E) < 13)
                    {
                        e.Graphics.DrawText("Stop19: " + World.GetStreetName(BusStop19E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                    else if (Player04.DistanceTo(BusStop20E) < 13)
                    {
                        e.Graphics.DrawText("Stop20: " + World.GetStreetName(BusStop20E), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // BusStop20E is the last position tested for Route E.
                        e.Graphics.DrawText("Press E To Let Passengers Enter/Exit", GetResF(L2R, false), GetResF(U2D, true), Color.White);
                    }

                }
            }

            //This On-Screen Text Is For Route_Station Text
            if (App_On == true)
            {
                // Station prompts need only App_On, not a route flag, so they can show while a
                // route is already active.
                Vector3 Player5 = Player.Character.Position; //Player Position. 
                {
                    // BusStationA to BusStationE are tested in order with a strict radius of 2.
                    // The first station in range wins and the rest are skipped.
                    if (Player5.DistanceTo(BusStationA) < 2)
                    {
                        // Drawn at the fixed point (0.467, 0.94), the largest Y used in this
                        // method, rather than at a configurable position.
                        e.Graphics.DrawText("Press B To Start Bus Route A", GetResF(0.467f, false), GetResF(0.94f, true), Color.White);

                    }
                    else if (Player5.DistanceTo(BusStationB) < 2)
                    {
                        // Same fixed spot; only the route letter changes.
                        e.Graphics.DrawText("Press B To Start Bus Route B", GetResF(0.467f, false), GetResF(0.94f, true), Color.White);

                    }
                    else if (Player5.DistanceTo(BusStationC) < 2)
                    {
                        e.Graphics.DrawText("Press B To Start Bus Route C", GetResF(0.467f, false), GetResF(0.94f, true), Color.White);

                    }
                    else if (Player5.DistanceTo(BusStationD) < 2)
                    {
                        e.Graphics.DrawText("Press B To Start Bus Route D", GetResF(0.467f, false), GetResF(0.94f, true), Color.White);

                    }
                    else if (Player5.DistanceTo(BusStationE) < 2)
                    {
                        // BusStationE is tested last, so its prompt shows only when the player is
                        // 2 or more from stations A to D.
                        e.Graphics.DrawText("Press B To Start Bus Route E", GetResF(0.467f, false), GetResF(0.94f, true), Color.White);
                    }
                }

                //This On-Screen Text Is For Route_X End Of Route Text
                if (Route_A == true)
                {
                    // End-of-route prompts follow A-to-E precedence and sit inside the App_On
                    // block. Unlike the next-stop text, they do not need Route_On.
                    Vector3 Player6 = Player.Character.Position; //Player Position. 
                    // Routes A, B and C all test the same EndOfLine position with radius 2, so
                    // their end prompts are identical apart from which flag led here.
                    if (Player6.DistanceTo(EndOfLine) < 2)
                    {
                        // The street name is looked up at EndOfLine; the label has two spaces
                        // after the colon.
                        e.Graphics.DrawText("End Of Route:  " + World.GetStreetName(EndOfLine), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        // Placed by EndTextX/EndTextY, separate from the L2R/U2D passenger prompt
                        // spot.
                        e.Graphics.DrawText("Press E To Exit Vehicle And Get New Driver", GetResF(EndTextX, false), GetResF(EndTextY, true), Color.White);
                    }
                }

                else if (Route_B == true)
                {
                    Vector3 Player7 = Player.Character.Position; //Player Position. 
                    // Same EndOfLine test and radius as Route A.
                    if (Player7.DistanceTo(EndOfLine) < 2)
                    {
                        e.Graphics.DrawText("End Of Route:  " + World.GetStreetName(EndOfLine), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Exit Vehicle And Get New Driver", GetResF(EndTextX, false), GetResF(EndTextY, true), Color.White);
                    }
                }

                else if (Route_C == true)
                {
                    Vector3 Player8 = Player.Character.Position; //Player Position. 
                    // Same EndOfLine test again, for Route C.
                    if (Player8.DistanceTo(EndOfLine) < 2)
                    {
                        e.Graphics.DrawText("End Of Route:  " + World.GetStreetName(EndOfLine), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Exit Vehicle And Get New Driver", GetResF(EndTextX, false), GetResF(EndTextY, true), Color.White);
                    }
                }

                else if (Route_D == true)
                {
                    Vector3 Player9 = Player.Character.Position; //Player Position. 
                    // Route D ends at NewDriver1 with a wider radius of 7.
                    if (Player9.DistanceTo(NewDriver1) < 7)
                    {
                        // The header's street comes from NewDriver1, not EndOfLine.
                        e.Graphics.DrawText("End Of Route:  " + World.GetStreetName(NewDriver1), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Exit Vehicle And Get New Driver", GetResF(EndTextX, false), GetResF(EndTextY, true), Color.White);
                    }
                }

                else if (Route_E == true)
                {
                    Vector3 Player10 = Player.Character.Position; //Player Position. 
                    // Route E uses NewDriver, a different position from Route D's NewDriver1, also
                    // with a radius of 7.
                    if (Player10.DistanceTo(NewDriver) < 7)
                    {
                        // Street name looked up at NewDriver, matching the position tested.
                        e.Graphics.DrawText("End Of Route:  " + World.GetStreetName(NewDriver), GetResF(0.005f, false), GetResF(0.005f, true), Color.AntiqueWhite);
                        e.Graphics.DrawText("Press E To Exit Vehicle And Get New Driver", GetResF(EndTextX, false), GetResF(EndTextY, true), Color.White);
                    }
                }
            }

            //This On-Screen Text Is For The User Route Setup
            if (App_On == true && UserStops == true)
            {
                // User route setup panel: drawn when App_On and UserStops are both true, while the
                // status line near the top needs only UserStops.
                e.Graphics.DrawText("User Route Setup", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                // The panel names Route E, one of the two routes whose next-stop and passenger
                // texts come from street-name lookups rather than fixed names.
                e.Graphics.DrawText("Route E", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Follow Instructions For Route Setup!!", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                // Rows from 0.12 step 0.02, as in the fail list, with the 0.10 row left empty.
                e.Graphics.DrawText("Route Will Always Start At Bus Depot", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                // The 20-stop limit stated here matches the textstop1 to textstop20 and setstop1
                // to setstop20 flags in the status block, and Route E's 20 fail-list rows.
                e.Graphics.DrawText("You Only Have 20 Stops Before Finish", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Select Stop By Pressing Numpad 1", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                // Numpad 2 records positions in the order stop, passenger 1, passenger 2. For the
                // first stop, this matches setstop1, setped1 and setped2 in the confirmation
                // chain.
                e.Graphics.DrawText(" Use Numpad 2 To Set Positions In ", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("This Sequence: BusStop/Pass1/Pass2 ", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Text Will Appear When Position Set", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                // An empty string drawn at 0.24 acts as a blank row separating the two instruction
                // groups.
                e.Graphics.DrawText("", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Once You Have Completed Your Route Setup", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                // The stated offset is 1.2 on each BusStop Z value. This panel only tells the
                // user; nothing here changes a position.
                e.Graphics.DrawText("Open the ini File And Reduce All BusStop Z Vectors", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("By (1.2) This Will Make Sure The Bus Stop Model", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Is Firmly Stuck Into The Ground", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                // Second blank row, at 0.34.
                e.Graphics.DrawText("", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                // Last row of the panel at 0.36; the key list names Numpad 3 as SaveCopy.
                e.Graphics.DrawText("To Save A Copy Of The Settings File Press Numpad 3", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
            }

            //This On-Screen Text Is For Race Function

            //This is just the 'RacesOn Key Is Activated' Text

            if (App_On == true && RaceTextOn == true)
            {
                // Race menu: needs App_On and RaceTextOn. Its first row echoes the status line
                // drawn earlier at RouteEnabledX/Y, which needs only RaceTextOn.
                e.Graphics.DrawText("Race Keys On", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race Selection Menu", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Follow Instructions For Race Selection", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                // Race rows step 0.02 from 0.12: race n sits at 0.12 + 0.02 × (n − 1), so race 9
                // is at 0.28.
                e.Graphics.DrawText("Press Numpad 1 For Race 1.", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 2 For Race 2.", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 3 For Race 3.", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 4 For Race 4.", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 5 For Race 5.", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 6 For Race 6.", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 7 For Race 7.", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 8 For Race 8.", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Press Numpad 9 For Race 9.", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                // Race 10 uses Numpad 0 and lands at 0.30. Numpad 1 to 3 are also named by the
                // user route setup panel.
                e.Graphics.DrawText("Press Numpad 0 For Race 10.", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                // Row 0.32 is skipped before the footer at 0.34 and 0.36.
                e.Graphics.DrawText("Alternate Vehicles can Be Set", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("From Within The ini  File.", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
            }

            //This is the default list of keys that appears when (KeyList == true) is activated.

            if (App_On == true && ModText2 == true && KeyList == true)
            {
                // Key list: needs App_On, ModText2 and KeyList. Dashed rows at 0.04 and 0.08 frame
                // the heading, and while the list is up the speedometer is hidden, since its
                // condition excludes KeyList.
                e.Graphics.DrawText("---------------", GetResF(0.005f, false), GetResF(0.04f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Default KeyList", GetResF(0.005f, false), GetResF(0.06f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("---------------", GetResF(0.005f, false), GetResF(0.08f, true), Color.AntiqueWhite);
                // Every entry is a fixed literal showing these default keys, so any change of
                // binding has to be edited here by hand. Rows step 0.02 from 0.12.
                e.Graphics.DrawText("Turn AppOn = PageUp.", GetResF(0.005f, false), GetResF(0.12f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Turn AppOff = PageDown.", GetResF(0.005f, false), GetResF(0.14f, true), Color.AntiqueWhite);
                // B is listed for both ChangeSkin and StartRoute. The changing-room and station
                // prompts both say Press B, and which one appears depends on where the player
                // stands.
                e.Graphics.DrawText("ChangeSkin = B.", GetResF(0.005f, false), GetResF(0.16f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("StartRoute = B.", GetResF(0.005f, false), GetResF(0.18f, true), Color.AntiqueWhite);
                // E is the passenger key; the same letter with LShift selects stop 5 in the fail
                // list.
                e.Graphics.DrawText("Passengers EnterBus = E.", GetResF(0.005f, false), GetResF(0.20f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Activate BusBomb = Delete.", GetResF(0.005f, false), GetResF(0.22f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Activate BusFrenzy = End.", GetResF(0.005f, false), GetResF(0.24f, true), Color.AntiqueWhite);
                // R is the repair key named by the repair prompt; with LShift it selects stop 18
                // in the fail list.
                e.Graphics.DrawText("Repair Vehicle = R.", GetResF(0.005f, false), GetResF(0.26f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("RadioOn = MediaPlayPause.", GetResF(0.005f, false), GetResF(0.28f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("RadioOff = MediaStop.", GetResF(0.005f, false), GetResF(0.30f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("RadioNext = MediaNextTrack", GetResF(0.005f, false), GetResF(0.32f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("RadioPrevious = MediaPreviousTrack", GetResF(0.005f, false), GetResF(0.34f, true), Color.AntiqueWhite);
                // Row 0.36; entries continue at 0.02 steps without gaps down to 0.54.
                e.Graphics.DrawText("Display Position = Insert.", GetResF(0.005f, false), GetResF(0.36f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Turn TrafficOff = Subtract", GetResF(0.005f, false), GetResF(0.38f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Turn TrafficOn = Add", GetResF(0.005f, false), GetResF(0.40f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("SpawnBus = Left Arrow", GetResF(0.005f, false), GetResF(0.42f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Teleport To Station = Right Arrow", GetResF(0.005f, false), GetResF(0.44f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Banter = MButton", GetResF(0.005f, false), GetResF(0.46f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Fines On/Off = Down Arrow", GetResF(0.005f, false), GetResF(0.48f, true), Color.AntiqueWhite);
                // FailText is the flag that, together with App_On and Route_On, shows the fail
                // list.
                e.Graphics.DrawText("FailText = Divide", GetResF(0.005f, false), GetResF(0.50f, true), Color.AntiqueWhite);
                // Tab is listed for this list; KeyList being true also hides the speedometer.
                e.Graphics.DrawText("KeyList On/Off = Tab", GetResF(0.005f, false), GetResF(0.52f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Camera On/Off = F11", GetResF(0.005f, false), GetResF(0.54f, true), Color.AntiqueWhite);
                // Header rows split the list into general, race and user-route keys.
                e.Graphics.DrawText("---Race Keys---", GetResF(0.005f, false), GetResF(0.56f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("RacesOn = Decimal", GetResF(0.005f, false), GetResF(0.58f, true), Color.AntiqueWhite);
                // Race n sits at 0.58 + 0.02 × n, so Race1 is at 0.60 and Race10 at 0.78.
                e.Graphics.DrawText("Race1 = NumPad1", GetResF(0.005f, false), GetResF(0.60f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race2 = NumPad2", GetResF(0.005f, false), GetResF(0.62f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race3 = NumPad3", GetResF(0.005f, false), GetResF(0.64f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race4 = NumPad4", GetResF(0.005f, false), GetResF(0.66f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race5 = NumPad5", GetResF(0.005f, false), GetResF(0.68f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race6 = NumPad6", GetResF(0.005f, false), GetResF(0.70f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race7 = NumPad7", GetResF(0.005f, false), GetResF(0.72f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race8 = NumPad8", GetResF(0.005f, false), GetResF(0.74f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("Race9 = NumPad9", GetResF(0.005f, false), GetResF(0.76f, true), Color.AntiqueWhite);
                // Race10 on NumPad0 at 0.78, matching the race menu's last entry.
                e.Graphics.DrawText("Race10 = NumPad0", GetResF(0.005f, false), GetResF(0.78f, true), Color.AntiqueWhite);
                // Third section header at 0.80.
                e.Graphics.DrawText("---User Route Keys---", GetResF(0.005f, false), GetResF(0.80f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("EnableSetKeys = Multiply", GetResF(0.005f, false), GetResF(0.82f, true), Color.AntiqueWhite);
                // NumPad1 to NumPad3 appear again after the race keys; the race menu and the setup
                // panel each name them for their own purpose.
                e.Graphics.DrawText("SelectStop = NumPad1", GetResF(0.005f, false), GetResF(0.84f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("PosSelect = NumPad2", GetResF(0.005f, false), GetResF(0.86f, true), Color.AntiqueWhite);
                e.Graphics.DrawText("SaveCopy = NumPad3", GetResF(0.005f, false), GetResF(0.88f, true), Color.AntiqueWhite);
                // Blank spacer row at 0.90 before the closing note.
                e.Graphics.DrawText("", GetResF(0.005f, false), GetResF(0.90f, true), Color.AntiqueWhite);
                // Final row at 0.92, just above the 0.94 row of the station prompt.
                e.Graphics.DrawText("Some Keys Are Location/Situation Specific", GetResF(0.005f, false), GetResF(0.92f, true), Color.AntiqueWhite);
            }
        }
        #endregion
    }
}
