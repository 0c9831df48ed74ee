/*
 * Runs once per script tick and keeps route props, vehicle state and minigames in step with the
 * player's position and vehicle speed. As the player arrives within 20 units of stops on routes D
 * and E, the sign props at those stops are deleted. The route A sign is deleted once the player is
 * more than 300 units from the first stop, and the start arrows go once the player is more than
 * 150 units from the changing room. While the mod is on, the tick also closes the doors of a
 * moving vehicle, clears the wanted level during routes and charges fines. It drives the bomb and
 * kill frenzy minigames from speed thresholds and settles races by the first racer within 10 units
 * of the active finish point. The mouse's horizontal movement then turns the custom camera's
 * heading, and flags such as App_On and the route and race flags on BusMod decide which sections
 * act on a given tick.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using System.Drawing;
using System.Media;

namespace Quaveria
{
    public partial class BusMod : GTA.Script
    {
        /// <summary>
        /// Each section below is a separate if-block that runs in fixed order, so one tick can both
        /// delete signs and settle a race. The player position is captured once at the start, and
        /// every distance check that uses PlayerCoords sees the same position even after earlier
        /// sections delete props. Vehicle sections read CurrentVehicle afresh and guard it with
        /// Exists, so they are skipped when the player is on foot.
        /// </summary>
        private void BusStop_Tick(object sender, EventArgs e)
        {
            //CHECK PLAYER COORDINATES
            Vector3 PlayerCoords = Player.Character.Position;

            //CHECK RACETRACK FINISHLINE COORDINATES
            Vector3 FinishA = new Vector3(FinishAX, FinishAY, FinishAZ);

            //CHECK RACETRACK FINISHLINE COORDINATES
            Vector3 FinishB = new Vector3(FinishBX, FinishBY, FinishBZ);

            /*====================== BUS STOP SIGNS DELETE ===================*/

            //DELETE BUS STOP SIGN AFTER LEAVING BUS STOP ROUTE A
            if (App_On == true && Route_A == true && Exists(sign) == true && sign != null)
            {
                // Distance is measured from the player to BusStop1, not to the sign. For example,
                // at 250 units from that stop the sign stays, and at 301 units it is deleted.
                if (PlayerCoords.DistanceTo(BusStop1) > 300)
                {
                    // Only route A uses this sign field. Routes D and E use the numbered sign
                    // fields below, each matched against that route's own stop coordinates.
                    sign.Delete();
                }
            }

            //DELETE BUS STOP SIGN WHEN ON ROUTE AND WITHIN 20 UNITS OF BUS STOPS (2-15) ROUTE D
            if (App_On == true)
            {
                // Route_D is tested before Route_E in every shared stop block, so if both flags
                // were set only the route D coordinates would be checked.
                if (Route_D == true)
                {
                    // sign1 is shared by both routes and marks stop 2, whose position differs per
                    // route: BusStop2D here and BusStop2E in the route E branch.
                    if (Exists(sign1) == true && sign1 != null)
                    {
                        // The arrival radius is strict. At 19.9 units the sign is removed, while
                        // at exactly 20 it stays until the player comes closer.
                        if (PlayerCoords.DistanceTo(BusStop2D) < 20)
                        {
                            // Signs are deleted when the player arrives at them rather than when
                            // the player leaves, so a stop's sign shows only until that stop is
                            // reached.
                            sign1.Delete();
                        }
                    }
                }

                //DELETE BUS STOP SIGN WHEN ON ROUTE AND WITHIN 20 UNITS OF BUS STOPS (2-9) ROUTE E
                else if (Route_E == true)
                {
                    // This branch is reached only when Route_D is false, and it matches the same
                    // sign1 field against route E's stop 2.
                    if (Exists(sign1) == true && sign1 != null)
                    {
                        // The Exists and null checks come before the distance test, so an already
                        // removed or never created sign1 is skipped without measuring distance.
                        if (PlayerCoords.DistanceTo(BusStop2E) < 20)
                        {
                            sign1.Delete();
                        }
                    }
                }
            }

            // BUS STOP 3
            if (App_On == true)
            {
                // The blocks that follow repeat this pattern with the sign field numbered one
                // below the stop. Stop 3 uses sign2, stop 4 uses sign3, and so on up to stop 20
                // with sign19.
                if (Route_D == true)
                {
                    if (Exists(sign2) == true && sign2 != null)
                    {
                        // Each sign is checked on its own every tick, so stops need not be reached
                        // in order. Passing stop 5 before stop 3 removes sign4 before sign2.
                        if (PlayerCoords.DistanceTo(BusStop3D) < 20)
                        {
                            sign2.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    // On route E the same sign2 is compared against BusStop3E instead of
                    // BusStop3D.
                    if (Exists(sign2) == true && sign2 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop3E) < 20)
                        {
                            sign2.Delete();
                        }
                    }
                }
            }

            // BUS STOP 4
            if (App_On == true)
            {
                if (Route_D == true)
                {
                    if (Exists(sign3) == true && sign3 != null)
                    {
                        // DistanceTo on two Vector3 values is a full 3D distance, so a height
                        // difference between the player and the stop also counts toward the 20
                        // units.
                        if (PlayerCoords.DistanceTo(BusStop4D) < 20)
                        {
                            sign3.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign3) == true && sign3 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop4E) < 20)
                        {
                            sign3.Delete();
                        }
                    }
                }
            }

            // BUS STOP 5
            if (App_On == true)
            {
                // A sign near one stop is removed only when the player reaches that stop. Signs
                // further along the route remain until their own stops are reached.
                if (Route_D == true)
                {
                    if (Exists(sign4) == true && sign4 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop5D) < 20)
                        {
                            sign4.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign4) == true && sign4 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop5E) < 20)
                        {
                            sign4.Delete();
                        }
                    }
                }
            }

            // BUS STOP 6
            if (App_On == true)
            {
                // Every block reads the PlayerCoords captured at the top of the tick, so deleting
                // a sign here does not change the distances used by later blocks.
                if (Route_D == true)
                {
                    if (Exists(sign5) == true && sign5 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop6D) < 20)
                        {
                            sign5.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign5) == true && sign5 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop6E) < 20)
                        {
                            sign5.Delete();
                        }
                    }
                }
            }

            // BUS STOP 7
            if (App_On == true)
            {
                // Both routes use the same numbering, so sign6 means stop 7 whether the active
                // route is D or E.
                if (Route_D == true)
                {
                    if (Exists(sign6) == true && sign6 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop7D) < 20)
                        {
                            sign6.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign6) == true && sign6 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop7E) < 20)
                        {
                            sign6.Delete();
                        }
                    }
                }
            }

            // BUS STOP 8
            if (App_On == true)
            {
                // Stop 8 follows the shared pattern with sign7, using BusStop8D or BusStop8E
                // depending on the active route.
                if (Route_D == true)
                {
                    if (Exists(sign7) == true && sign7 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop8D) < 20)
                        {
                            sign7.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign7) == true && sign7 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop8E) < 20)
                        {
                            sign7.Delete();
                        }
                    }
                }
            }

            // BUS STOP 9
            if (App_On == true)
            {
                // Stop 9 clears sign8 on either route.
                if (Route_D == true)
                {
                    if (Exists(sign8) == true && sign8 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop9D) < 20)
                        {
                            sign8.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign8) == true && sign8 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop9E) < 20)
                        {
                            sign8.Delete();
                        }
                    }
                }
            }

            // BUS STOP 10
            if (App_On == true)
            {
                // For stops 10 to 13 both routes still have a stop position, so these blocks keep
                // both branches.
                if (Route_D == true)
                {
                    if (Exists(sign9) == true && sign9 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop10D) < 20)
                        {
                            sign9.Delete();
                        }
                    }
                }
                else if (Route_E == true)
                {
                    if (Exists(sign9) == true && sign9 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop10E) < 20)
                        {
                            sign9.Delete();
                        }
                    }
                }
            }

            // BUS STOP 11
            if (App_On == true)
            {
                // Stop 11 clears sign10 when the player is within 20 units of BusStop11D or
                // BusStop11E.
                if (Route_D == true)
                {
                    if (Exists(sign10) == true && sign10 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop11D) < 20)
                        {
                            sign10.Delete();
                        }
                    }
                }
                else if (Route_E == true)
                {
                    if (Exists(sign10) == true && sign10 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop11E) < 20)
                        {
                            sign10.Delete();
                        }
                    }
                }
            }

            // BUS STOP 12
            if (App_On == true)
            {
                // Stop 12 clears sign11 in the same way.
                if (Route_D == true)
                {
                    if (Exists(sign11) == true && sign11 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop12D) < 20)
                        {
                            sign11.Delete();
                        }
                    }
                }
                else if (Route_E == true)
                {
                    if (Exists(sign11) == true && sign11 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop12E) < 20)
                        {
                            sign11.Delete();
                        }
                    }
                }
            }

            // BUS STOP 13
            if (App_On == true)
            {
                // Stop 13 is the last stop in this run that has a route D position.
                if (Route_D == true)
                {
                    if (Exists(sign12) == true && sign12 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop13D) < 20)
                        {
                            sign12.Delete();
                        }
                    }
                }
                else if (Route_E == true)
                {
                    if (Exists(sign12) == true && sign12 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop13E) < 20)
                        {
                            sign12.Delete();
                        }
                    }
                }
            }

            // BUS STOP 14
            if (App_On == true && Route_E == true)
            {
                // Stops 14, 15 and 16 exist only on route E, so these blocks test Route_E directly
                // and have no route D branch. On route D, sign13 to sign15 are never removed here.
                if (Exists(sign13) == true && sign13 != null)
                {
                    if (PlayerCoords.DistanceTo(BusStop14E) < 20)
                    {
                        sign13.Delete();
                    }
                }
            }

            // BUS STOP 15
            if (App_On == true && Route_E == true)
            {
                // Stop 15 clears sign14 on route E only.
                if (Exists(sign14) == true && sign14 != null)
                {
                    if (PlayerCoords.DistanceTo(BusStop15E) < 20)
                    {
                        sign14.Delete();
                    }
                }
            }

            // BUS STOP 16
            if (App_On == true && Route_E == true)
            {
                // Stop 16 clears sign15 on route E only.
                if (Exists(sign15) == true && sign15 != null)
                {
                    if (PlayerCoords.DistanceTo(BusStop16E) < 20)
                    {
                        sign15.Delete();
                    }
                }
            }

            // BUS STOP 17
            if (App_On == true)
            {
                // Stop 17 returns to the shared pattern. Route D uses BusStop17D, route E uses
                // BusStop17E, and both clear sign16.
                if (Route_D == true)
                {
                    if (Exists(sign16) == true && sign16 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop17D) < 20)
                        {
                            sign16.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign16) == true && sign16 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop17E) < 20)
                        {
                            sign16.Delete();
                        }
                    }
                }
            }

            // BUS STOP 18
            if (App_On == true && Route_E == true)
            {
                // Stops 18 and 19 are again route E only and clear sign17 and sign18.
                if (Exists(sign17) == true && sign17 != null)
                {
                    if (PlayerCoords.DistanceTo(BusStop18E) < 20)
                    {
                        sign17.Delete();
                    }
                }
            }

            // BUS STOP 19
            if (App_On == true && Route_E == true)
            {
                if (Exists(sign18) == true && sign18 != null)
                {
                    if (PlayerCoords.DistanceTo(BusStop19E) < 20)
                    {
                        sign18.Delete();
                    }
                }
            }

            // BUS STOP 20
            if (App_On == true)
            {
                // Stop 20 is the last numbered stop and clears sign19 on either route.
                if (Route_D == true)
                {
                    if (Exists(sign19) == true && sign19 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop20D) < 20)
                        {
                            sign19.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign19) == true && sign19 != null)
                    {
                        if (PlayerCoords.DistanceTo(BusStop20E) < 20)
                        {
                            sign19.Delete();
                        }
                    }
                }
            }


            /*=========== END OF BUS STOP SIGN DELETION ============*/

            /*======= N.P.C STOP DELETION =======*/
            if (App_On == true)
            {
                // sign20 is measured against a driver position rather than a numbered stop. Route
                // D uses NewDriver1, route E uses NewDriver, and both use the same 20-unit radius.
                if (Route_D == true)
                {
                    if (Exists(sign20) == true && sign20 != null)
                    {
                        if (PlayerCoords.DistanceTo(NewDriver1) < 20)
                        {
                            sign20.Delete();
                        }
                    }
                }

                else if (Route_E == true)
                {
                    if (Exists(sign20) == true && sign20 != null)
                    {
                        if (PlayerCoords.DistanceTo(NewDriver) < 20)
                        {
                            sign20.Delete();
                        }
                    }
                }
            }
            /*======= END OF N.P.C STOP DELETION =======*/


            /*=================== CHNAGING ROOM ARROWS ======================*/
            if (Exists(CRArrow1) == true && CRArrow1 != null && Exists(StartArrow1) == true && StartArrow1 != null && Exists(StartArrow2) == true && StartArrow2 != null && Exists(StartArrow3) == true && StartArrow3 != null)
            {
                // All four arrows must still exist for this block to run, and they are deleted
                // together. At 151 units from ChangingRoomArrow all four go, while at 150 or less
                // none do. Unlike most sections, this check does not depend on App_On.
                if (PlayerCoords.DistanceTo(ChangingRoomArrow) > 150)
                {
                    CRArrow1.Delete();
                    StartArrow1.Delete();
                    StartArrow2.Delete();
                    StartArrow3.Delete();
                }
            }

            /*=================== END TO ARROW REMOVE RADIUS =========================*/


            /*======== ALWAYS CLOSE DOORS OF BUS ==========*/
            if (App_On == true)
            {
                // CurrentVehicle is read here rather than shared with later sections, and the
                // Exists guard skips the door logic when the player is on foot.
                Vehicle CV = Player.Character.CurrentVehicle;
                if (Exists(CV) == true && CV != null)
                {
                    // Doors are closed on every tick that the vehicle moves at speed 2 or more, so
                    // a door opened while moving is shut again on the next tick. Below speed 2 the
                    // doors are left as they are.
                    if (CV.Speed >= 2)
                    {
                        CV.CloseAllDoors();
                    }
                }
            }
            /*======== END OF CLOSE DOORS OF BUS ==========*/

            /*================ HEADING/COORDINATE TEXT ================*/

            //DISPLAY CURRENT COORDINATES
            if (App_On == true)
            {
                if (HeadingText == true)
                {
                    // Position is read again here instead of using PlayerCoords, though both come
                    // from Player.Character within the same tick.
                    Vector3 Coordinates = Player.Character.Position;
                    // The text is replaced on each tick while HeadingText is set, giving a live
                    // readout of the position vector followed by the character's heading.
                    Game.DisplayText(Coordinates.ToString() + " Heading:" + Player.Character.Heading.ToString());
                }
            }
            /*=============== END OF HEADING/COORDINATE TEXT ==========*/

            /*========================= NO WANTED LEVELS FOR MISSIONS ==================*/
            if (App_On == true && Route_On == true)
            {
                // Any active route flag from A to E sets the wanted level to 0 on every tick, so a
                // wanted level gained during a route is cleared on the next tick. If Route_On is
                // set but no route flag is set, the wanted level is left alone.
                if (Route_A == true)
                {
                    Player.WantedLevel = 0;
                }

                else if (Route_B == true)
                {
                    Player.WantedLevel = 0;
                }

                else if (Route_C == true)
                {
                    Player.WantedLevel = 0;
                }

                else if (Route_D == true)
                {
                    Player.WantedLevel = 0;
                }

                else if (Route_E == true)
                {
                    Player.WantedLevel = 0;
                }
            }
            /*===================== END NO WANTED LEVELS FOR MISSIONS ==================*/


            /*======================== STANDARD FINES ============================*/
            if (App_On == true && FinesOn == true && Route_On == true)
            {
                // Fines apply only at wanted level 0, which the section above keeps during routes
                // A to E. TrafficViolation takes precedence over TrafficViolation2, so at most one
                // fine is charged per tick.
                if (Player.WantedLevel == 0 && TrafficViolation == true)
                {
                    // CollisionFine is subtracted on each tick that this branch runs. The amount
                    // comes from the field, not from the figure in the message.
                    Player.Money -= CollisionFine;
                    Game.DisplayText("Traffic Collision!! - Bus Company Standard Fine Imposed - $50", 3000);
                }

                else if (Player.WantedLevel == 0 && TrafficViolation2 == true)
                {
                    // RedLightFine is deducted in the same way when TrafficViolation2 is set and
                    // TrafficViolation is not.
                    Player.Money -= RedLightFine;
                    Game.DisplayText("Traffic Violation!! - Bus Company Standard Fine Imposed - $20", 3000);
                }
            }

            /*======================== STANDARD FINES ============================*/


            /*======================== BOMB MINIGAME =============================*/
            if (App_On == true && App1_On == true)
            {
                // Arming depends only on speed: reaching ArmDevice sets Bomb_Armed, and this
                // section never clears the flag again.
                Vehicle CV1 = Player.Character.CurrentVehicle;
                if (Exists(CV1) == true && CV1 != null)
                {
                    if (CV1.Speed >= ArmDevice)
                    {
                        Bomb_Armed = true;
                    }
                }
            }

            // This check runs in the same tick the bomb is armed. Once Bomb_Armed is set, the
            // vehicle's speed must already be above ExplodeDevice or ExplodeVehicle is called at
            // once.
            if (App_On == true && Bomb_Armed == true)
            {
                Vehicle CV2 = Player.Character.CurrentVehicle;
                if (Exists(CV2) == true && CV2 != null)
                {
                    if (CV2.Speed <= ExplodeDevice)
                    {
                        // ExplodeVehicle is called on every tick that the armed vehicle is at or
                        // below ExplodeDevice, including when it is standing still.
                        ExplodeVehicle();
                    }

                }
            }

            if (App_On == true && Bomb_Armed == true)
            {
                // The bomb is ended by driving fast enough rather than by a timer. This check runs
                // after the explode check, so a tick whose speed triggers both calls reaches
                // ExplodeVehicle first.
                Vehicle CV3 = Player.Character.CurrentVehicle;
                if (Exists(CV3) == true && CV3 != null)
                {
                    if (CV3.Speed >= Deactivate)
                    {
                        DeactivateBomb();
                    }
                }
            }
            if (App_On == true && Bomb_Armed == true)
            {
                Vehicle CV4 = Player.Character.CurrentVehicle;
                if (Exists(CV4) == true && CV4 != null)
                {
                    // The warning uses the same ExplodeDevice boundary with >=. At exactly
                    // ExplodeDevice, the explode call above and this warning both apply on the
                    // same tick.
                    if (CV4.Speed >= ExplodeDevice)
                    {
                        Game.DisplayText("BOMB ON VEHICLE DO NOT DROP SPEED BELOW 30MPH");
                    }
                }
            }

            /*====================== END OF BOMB MINIGAME =============================*/

            /*======================== KILL FRENZY =============================*/
            if (App_On == true && App2_On == true)
            {
                Vehicle CV5 = Player.Character.CurrentVehicle;
                if (Exists(CV5) == true && CV5 != null)
                {
                    // Frenzy_On is set whenever the speed is at or above StartFrenzy, and the
                    // activation text is shown again on every such tick.
                    if (CV5.Speed >= StartFrenzy)
                    {
                        Frenzy_On = true;
                        Game.DisplayText("KILL FRENZY ACTIVATED");
                    }
                }
            }

            // Runs only while the player is in a vehicle, since CV6 is used without its own check.
            if (App_On == true && Frenzy_On == true && Exists(Player.Character.CurrentVehicle))
            {
                Vehicle CV6 = Player.Character.CurrentVehicle;
                // Hazard lights are forced on for each tick that the frenzy runs and the player is
                // in a vehicle.
                CV6.HazardLightsOn = true;
                // The payout needs Frenzy as well as Frenzy_On. Frenzy_On only marks the frenzy as
                // running, while Frenzy gates the reward, horn and message, and FrenzyReward is
                // added on each tick that all these conditions hold.
                if (App2_On == true && Player.WantedLevel <= 6 && Frenzy == true)
                {
                    Player.Money += FrenzyReward;
                    // A 2000 horn duration is passed on each tick this reward branch runs.
                    CV6.SoundHorn(2000);
                    Game.DisplayText("KILL FRENZY ACTIVATED : KILL FRENZY REWARD");
                }
            }

            if (App_On == true && Frenzy_On == true && App2_On == true)
            {
                Vehicle CV7 = Player.Character.CurrentVehicle;
                if (Exists(CV7) == true && CV7 != null)
                {
                    // Dropping to FinishFrenzy or below ends the frenzy through EndFrenzy. This
                    // block runs after the reward block, so a last reward can still be paid on the
                    // tick the frenzy ends.
                    if (CV7.Speed <= FinishFrenzy)
                    {
                        EndFrenzy();
                    }
                }
            }
            /*==================== END OF KILL FRENZY ===========================*/


            /*======================== RACETRACK START CHECK =============================*/
            if (App_On == true && RaceOn == true)
            {
                // Only the first race flag set, from Race1_On through Race10_On, is checked. Each
                // race has its own finish point, and all of them use a 10-unit radius.
                if (Race1_On == true)
                {
                    // The player is tested before veh1, veh2 and veh3. If the player and a bus are
                    // both within 10 units on the same tick, the player is declared the winner.
                    if (PlayerCoords.DistanceTo(FinishLine) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        // RaceReward is added before the obj check, so the prize is paid even when
                        // obj no longer exists. Finished and the car density reset run only if obj
                        // exists.
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            // obj is deleted before Finished is called, and its existence is the
                            // only gate for ending the race here.
                            obj.Delete();
                            Finished();
                            // CarDensity is set to 1 each time a race is settled through this
                            // path.
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine) < 10)
                    {
                        // A bus win goes through the same clean-up as a player win but pays
                        // nothing.
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine) < 10)
                    {
                        // veh2 is only tested when neither the player nor veh1 is within 10 units
                        // of the finish.
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine) < 10)
                    {
                        // veh3 is tested last, so it is declared the winner only when no earlier
                        // racer is inside the radius on that tick.
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race2_On == true)
                {
                    // Each later race block repeats the Race1 logic against its own finish vector.
                    // This block uses FinishLine2, and the pattern continues up to FinishLine8 for
                    // Race8_On.
                    if (PlayerCoords.DistanceTo(FinishLine2) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine2) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine2) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine2) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race3_On == true)
                {
                    // Race 3 settles against FinishLine3, with the same order of player first,
                    // then veh1, veh2 and veh3.
                    if (PlayerCoords.DistanceTo(FinishLine3) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine3) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine3) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine3) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race4_On == true)
                {
                    // Race 4 uses FinishLine4.
                    if (PlayerCoords.DistanceTo(FinishLine4) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine4) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine4) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine4) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race5_On == true)
                {
                    // Race 5 uses FinishLine5.
                    if (PlayerCoords.DistanceTo(FinishLine5) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine5) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine5) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine5) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race6_On == true)
                {
                    // Race 6 uses FinishLine6.
                    if (PlayerCoords.DistanceTo(FinishLine6) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine6) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine6) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine6) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race7_On == true)
                {
                    // Race 7 uses FinishLine7.
                    if (PlayerCoords.DistanceTo(FinishLine7) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine7) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine7) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine7) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race8_On == true)
                {
                    // Race 8 uses FinishLine8, the last of the stored finish line fields.
                    if (PlayerCoords.DistanceTo(FinishLine8) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishLine8) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishLine8) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishLine8) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race9_On == true)
                {
                    // Race 9 uses the finish built from FinishAX, FinishAY and FinishAZ.
                    if (PlayerCoords.DistanceTo(FinishA) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        // The prize for race 9 comes from the same RaceReward field as every other
                        // race.
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishA) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishA) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishA) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }

                else if (Race10_On == true)
                {
                    // Race 10 compares positions against FinishB, which is built at the top of the
                    // tick from FinishBX, FinishBY and FinishBZ.
                    if (PlayerCoords.DistanceTo(FinishB) < 10)
                    {
                        Game.DisplayText("You Are The WINNER!!!! $5000 PrizeMoney Awarded", 5000);
                        Player.Money += RaceReward;
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh1.Position.DistanceTo(FinishB) < 10)
                    {
                        Game.DisplayText("Bus1 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh2.Position.DistanceTo(FinishB) < 10)
                    {
                        Game.DisplayText("Bus2 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }

                    else if (veh3.Position.DistanceTo(FinishB) < 10)
                    {
                        Game.DisplayText("Bus3 Wins!!! Unlucky You Lost This Time", 5000);
                        if (Exists(obj) == true && obj != null)
                        {
                            obj.Delete();
                            Finished();
                            World.CarDensity = 1;
                        }
                    }
                }
            }

            /*======================== RACETRACK START CHECK =============================*/


            /*======= VEHICLE BACK UP LIGHTS ========*/
            if (App_On == true && Route_On == true)
            {
                // The hazard lights act as the reversing indicator. They turn on while S is held
                // at low speed and turn off while W is held, during an active route.
                Vehicle CV8 = Player.Character.CurrentVehicle;
                if (Exists(CV8) == true && CV8 != null)
                {
                    if (isKeyPressed(Keys.S))
                    {
                        // With S held, a speed at or below 0.5 counts as stopped or reversing, so
                        // the lights go on and the message is shown for 3500. With S held above
                        // 0.5, nothing changes.
                        if (CV8.Speed <= 0.5)
                        {
                            CV8.HazardLightsOn = true;
                            Game.DisplayText("Vehicle Reversing", 3500);
                        }
                        else if (CV8.Speed <= 0)
                        {
                            CV8.HazardLightsOn = false;
                            Game.DisplayText("");
                        }
                    }
                    else if (isKeyPressed(Keys.W) && CV8.Speed >= 0)
                    {
                        // Holding W switches the lights off, while holding neither key leaves them
                        // as they were.
                        CV8.HazardLightsOn = false;
                    }
                }
            }
            /*======= END OF VEHICLE BACK UP LIGHTS ========*/

            /*===================== CAMERA CONFIG =======================*/
            if (Cam1 == true && customCam.isActive)
            {
                // The heading stored from the previous tick's mouse movement is applied first, and
                // camHeading is updated below, so mouse input reaches the camera one tick later.
                customCam.Heading = camHeading;
            }

            //USE MOUSE TO CONTROL CAMERA
            PointF mouseMovement = Game.Mouse.Movement;
            // Moving the mouse to the right (positive X) lowers camHeading. For example, an X of 4
            // with mouseXmult 0.5 and fpsMult 1 subtracts 2. The heading keeps accumulating even
            // when Cam1 is false or the camera is inactive, because this step checks neither.
            if (mouseMovement.X != 0)
                camHeading = camHeading - mouseMovement.X * mouseXmult * fpsMult;
            /*==================== END OF USE MOUSE TO CONTROL CAMERA ==================*/

        }
    }
}
