/*
 * Handles each press of the bus key on route E, acting only for the stop or relief-driver spot the
 * player is near. At a stop it places the next stop's two waiting passengers with map markers and
 * a sign, then boards the pair waiting here into the vehicle nearest the player, crediting a fare
 * for each. Stops from 2 on get their pair only from the press at the stop before, so the route
 * works only when driven in order. Stop 20 places a relief driver, and a press beside him hands
 * over the bus, pays wages and ends the route. Shared fields hold the route flags, stop flags,
 * signs and DriveTask.
 */
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace Quaveria
{
    #region Bus Mod

    public partial class BusMod : Script
    {
        /// <summary>
        /// All work for one press happens in a single pass. Nothing carries from one press to the
        /// next except the fields written here and the peds, markers and signs left in the world.
        /// Whether a pair can board depends on which peds stand at the fixed spawn points, not on
        /// the stop flags.
        /// </summary>
        private void BusStop1E_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // Any other key leaves the method without reading any state. EnterBus is the only key
            // that places passengers, boards them or hands over the bus.
            if (e.Key == EnterBus)
            {
                // The position is taken once per press, so every range test below measures from
                // the same point. The vehicle lookups read Player.Character.Position again instead
                // of using this copy.
                Vector3 PlayerPos = Player.Character.Position; //Get Player Position
                // Both flags must be true. Route_E is cleared at hand-over, so after a completed
                // run every later press stops here until Route_E is true again. Inside, stops are
                // tested in order 1 to 20 and then the hand-over point; a stop whose next pair
                // already waits is passed over. Each branch returns, so at most one branch runs
                // per press, and where two ranges overlap the lower-numbered stop wins.
                // DistanceTo2D ignores height, and the 20-unit range is strict, so exactly 20 is
                // out of range.
                if (App_On && (Route_E) == true) //App On and Route On Check
                {
                    //Bus Stop 1
                    if (PlayerPos.DistanceTo2D(BusStop1E) < 20 && !Exists(World.GetClosestPed(P1Stop2E, 1)))
                    {
                        //Spawn Peds For Stop 2
                        Ped Passenger1Stop2E = World.CreatePed(P1Stop2E);
                        // Stop 2's passengers are created before checking whether stop 1's pair is
                        // present, so they appear even when nobody boards here. While they wait,
                        // the test above fails, so a second press adds no pair or sign.
                        Passenger1Stop2E.Heading = P1Stop2EH;
                        // Only passenger 1's marker gets RouteActive, so route guidance leads to
                        // one spot per stop. Passenger 2's marker gets a name but no route.
                        Blip Passenger1Stop2EBlip = Passenger1Stop2E.AttachBlip();
                        Passenger1Stop2EBlip.Name = "Passenger";
                        Passenger1Stop2EBlip.RouteActive = true;
                        // Passenger 2 has its own position and heading fields. The gate tested
                        // only passenger 1's spot, so if passenger 1 is gone but passenger 2 still
                        // stands there, a press here creates a second passenger 2 at the same
                        // point.
                        Ped Passenger2Stop2E = World.CreatePed(P2Stop2E);
                        Passenger2Stop2E.Heading = P2Stop2EH;
                        Blip Passenger2Stop2EBlip = Passenger2Stop2E.AttachBlip();
                        Passenger2Stop2EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 2
                        sign2 = World.CreateObject("BM_busstop_SIGN_5", BusStop2E);
                        // sign2 is a field, set once per pair placed.
                        sign2.Heading = BStop2EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop1E, 1);
                        // Both lookups search within 1 unit of the fixed spawn points, so a
                        // passenger more than 1 unit from where it was placed is not found and
                        // nobody boards on this press. The bus is then taken as the vehicle
                        // closest to the player's own position.
                        Ped passenger2 = World.GetClosestPed(P2Stop1E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            // ClearAll runs before EnterVehicle because calling it afterwards
                            // would remove the boarding task. AlwaysKeepTask is set between the
                            // two, so the boarding task is the one kept.
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // At stop 1 the two passengers name different seats, left rear and
                            // right rear, so they never ask for the same seat.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            // The fare is added as soon as the boarding task is issued, not when
                            // the ped sits down. With BusFare at 5, each passenger adds 5, so this
                            // stop adds 10.
                            Player.Money += BusFare;

                            //Give Peds Specific Relationship
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);

                            //Force Peds To Sit and Not Exit Bus
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Every stop repeats these two credits. A run in which all twenty
                            // pairs board therefore adds 40 fares, which is 200 with BusFare at 5,
                            // before the Wages paid at hand-over.
                            Player.Money += BusFare;

                            // The passengers are released only after their tasks and fares. The
                            // script keeps no reference to them, so code can find a passenger
                            // again only by a position lookup like the ones above.
                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Station & Stop States
                            station = false;
                            // The flags advance only when both passengers and the bus were found.
                            // This method writes the flags but never reads them. station is
                            // cleared only at this stop.
                            stop1 = true;
                        }
                        // Returns even when boarding failed, so a press that stop 1 takes never
                        // reaches the later stop tests.
                        return;
                    }

                    //Bus Stop 2
                    if (PlayerPos.DistanceTo2D(BusStop2E) < 20 && !Exists(World.GetClosestPed(P1Stop3E, 1)))
                    {
                        //Spawn Peds For Stop 3
                        Ped Passenger1Stop3E = World.CreatePed(P1Stop3E);
                        // These are the same steps as stop 1, one stop further on. This press
                        // places stop 3's pair and sign, then boards the pair that the stop 1
                        // press placed at P1Stop2E and P2Stop2E.
                        Passenger1Stop3E.Heading = P1Stop3EH;
                        Blip Passenger1Stop3EBlip = Passenger1Stop3E.AttachBlip();
                        Passenger1Stop3EBlip.Name = "Passenger";
                        Passenger1Stop3EBlip.RouteActive = true;
                        Ped Passenger2Stop3E = World.CreatePed(P2Stop3E);
                        Passenger2Stop3E.Heading = P2Stop3EH;
                        Blip Passenger2Stop3EBlip = Passenger2Stop3E.AttachBlip();
                        Passenger2Stop3EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 3
                        sign3 = World.CreateObject("BM_busstop_SIGN_5", BusStop3E);
                        // Every stop's sign uses the same model name, and only the position and
                        // heading fields differ. sign3 holds the sign placed by this press.
                        sign3.Heading = BStop3EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop2E, 1);
                        // If either lookup misses, a second press here does not retry. Stop 3's
                        // passenger now waits, so the gate fails and the press falls through to
                        // the later tests. Boarding at a stop is tried once for each pair placed.
                        Ped passenger2 = World.GetClosestPed(P2Stop2E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // Unlike stop 1, passenger 1 here asks for any free passenger seat
                            // while passenger 2 asks for the right rear, so the game chooses
                            // passenger 1's seat.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Two fares are credited per stop again. With BusFare at 5 and both
                            // pairs boarded, stops 1 and 2 have now added 20.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop1 = false;
                            // The set flag moves forward one stop. If one pair fails to board and
                            // the next succeeds, the older flag stays set: stop 2 failing and then
                            // stop 3 boarding leaves stop1 and stop3 both true.
                            stop2 = true;
                        }
                        // Example of the lower-stop rule: a player 15 units from both stop 2 and
                        // stop 3, with stop 3's pair not yet placed, is handled here. This return
                        // means stop 3's test never runs for that press.
                        return;
                    }

                    //Bus Stop 3
                    if (PlayerPos.DistanceTo2D(BusStop3E) < 20 && !Exists(World.GetClosestPed(P1Stop4E, 1)))
                    {
                        //Spawn Peds For Stop 4
                        Ped Passenger1Stop4E = World.CreatePed(P1Stop4E);
                        // As at every stop, the next pair is created before boarding is tried, so
                        // stop 4's pair appears whether or not stop 3's pair boards on this press.
                        Passenger1Stop4E.Heading = P1Stop4EH;
                        Blip Passenger1Stop4EBlip = Passenger1Stop4E.AttachBlip();
                        Passenger1Stop4EBlip.Name = "Passenger";
                        Passenger1Stop4EBlip.RouteActive = true;
                        Ped Passenger2Stop4E = World.CreatePed(P2Stop4E);
                        Passenger2Stop4E.Heading = P2Stop4EH;
                        Blip Passenger2Stop4EBlip = Passenger2Stop4E.AttachBlip();
                        Passenger2Stop4EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 4
                        sign4 = World.CreateObject("BM_busstop_SIGN_5", BusStop4E);
                        sign4.Heading = BStop4EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop3E, 1);
                        // Creation in the stop 2 branch and lookup here both use the P1Stop3E and
                        // P2Stop3E fields. Moving a stop's spawn point therefore means changing
                        // only those fields.
                        Ped passenger2 = World.GetClosestPed(P2Stop3E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // Stop 3 swaps stop 2's choices: passenger 1 asks for the left rear
                            // and passenger 2 for any free passenger seat.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            // With BusFare at 5 and every pair boarded so far, stops 1 to 3 have
                            // now added 30.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop2 = false;
                            stop3 = true;
                        }
                        // The return comes after the flag update or its skip, so a press near stop
                        // 3 that places stop 4's pair never also tests stop 4's range.
                        return;
                    }

                    //Bus Stop 4
                    if (PlayerPos.DistanceTo2D(BusStop4E) < 20 && !Exists(World.GetClosestPed(P1Stop5E, 1)))
                    {
                        //Spawn Peds For Stop 5
                        Ped Passenger1Stop5E = World.CreatePed(P1Stop5E);
                        // Example: a player 19 units from BusStop4E by flat distance gets here
                        // when P1Stop5E is empty and no lower-numbered stop was in range.
                        Passenger1Stop5E.Heading = P1Stop5EH;
                        Blip Passenger1Stop5EBlip = Passenger1Stop5E.AttachBlip();
                        Passenger1Stop5EBlip.Name = "Passenger";
                        Passenger1Stop5EBlip.RouteActive = true;
                        Ped Passenger2Stop5E = World.CreatePed(P2Stop5E);
                        Passenger2Stop5E.Heading = P2Stop5EH;
                        Blip Passenger2Stop5EBlip = Passenger2Stop5E.AttachBlip();
                        Passenger2Stop5EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 5
                        sign5 = World.CreateObject("BM_busstop_SIGN_5", BusStop5E);
                        // sign5 stands at BusStop5E, the same point whose 20-unit range the next
                        // stop's branch tests. Each sign therefore marks where the following press
                        // must be made.
                        sign5.Heading = BStop5EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop4E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop4E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // Stop 4 names the same two rear seats as stop 1, left for passenger 1
                            // and right for passenger 2.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // In an in-order run where every pair boarded, 8 fares have been
                            // credited by this point, which is 40 with BusFare at 5.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop3 = false;
                            // stop3 is cleared and stop4 is set in the same step. The stop 5
                            // branch clears stop4 in turn when its own pair boards.
                            stop4 = true;
                        }
                        // Only a press whose flat distance to BusStop4E is under 20 and whose gate
                        // passed stops here. Presses that fail the gate continue to stop 5's test
                        // below.
                        return;
                    }

                    //Bus Stop 5
                    if (PlayerPos.DistanceTo2D(BusStop5E) < 20 && !Exists(World.GetClosestPed(P1Stop6E, 1)))
                    {
                        //Spawn Peds For Stop 6
                        Ped Passenger1Stop6E = World.CreatePed(P1Stop6E);
                        // Each press that passes this gate creates two peds, two markers and one
                        // sign. A press while P1Stop6E is occupied creates none.
                        Passenger1Stop6E.Heading = P1Stop6EH;
                        Blip Passenger1Stop6EBlip = Passenger1Stop6E.AttachBlip();
                        Passenger1Stop6EBlip.Name = "Passenger";
                        Passenger1Stop6EBlip.RouteActive = true;
                        Ped Passenger2Stop6E = World.CreatePed(P2Stop6E);
                        Passenger2Stop6E.Heading = P2Stop6EH;
                        Blip Passenger2Stop6EBlip = Passenger2Stop6E.AttachBlip();
                        Passenger2Stop6EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 6
                        sign6 = World.CreateObject("BM_busstop_SIGN_5", BusStop6E);
                        sign6.Heading = BStop6EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop5E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop5E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // Passenger 1 takes any free passenger seat and passenger 2 the right
                            // rear, the same split as stop 2.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // With BusFare at 5 and all pairs boarded, stops 1 to 5 have added 50.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop4 = false;
                            // This write happens only inside the success block. If the bus or
                            // either stop 5 passenger was missing, stop4 stays true and stop5
                            // keeps whatever value it had.
                            stop5 = true;
                        }
                        return;
                    }

                    //Bus Stop 6
                    if (PlayerPos.DistanceTo2D(BusStop6E) < 20 && !Exists(World.GetClosestPed(P1Stop7E, 1)))
                    {
                        //Spawn Peds For Stop 7
                        Ped Passenger1Stop7E = World.CreatePed(P1Stop7E);
                        Passenger1Stop7E.Heading = P1Stop7EH;
                        Blip Passenger1Stop7EBlip = Passenger1Stop7E.AttachBlip();
                        Passenger1Stop7EBlip.Name = "Passenger";
                        // Route guidance is switched on for stop 7's first passenger, the newest
                        // one placed, so it points at the stop after this one.
                        Passenger1Stop7EBlip.RouteActive = true;
                        Ped Passenger2Stop7E = World.CreatePed(P2Stop7E);
                        Passenger2Stop7E.Heading = P2Stop7EH;
                        Blip Passenger2Stop7EBlip = Passenger2Stop7E.AttachBlip();
                        Passenger2Stop7EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 7
                        sign7 = World.CreateObject("BM_busstop_SIGN_5", BusStop7E);
                        sign7.Heading = BStop7EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop6E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop6E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            // Stop 6 sends passenger 2 to the left rear instead of the right rear,
                            // while passenger 1 takes any free passenger seat. Stop 16 uses the
                            // same split.
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop5 = false;
                            // The flag moves from stop5 to stop6. This has no effect on which
                            // branch later presses take here, because branch choice rests only on
                            // distances and ped lookups.
                            stop6 = true;
                        }
                        // Overlap example: a player 12 units from stop 6 and 18 from stop 7 is
                        // handled by this branch while P1Stop7E is empty. Stop 7's branch can take
                        // such a press only after stop 7's passenger is placed and this gate
                        // fails.
                        return;
                    }

                    //Bus Stop 7
                    if (PlayerPos.DistanceTo2D(BusStop7E) < 20 && !Exists(World.GetClosestPed(P1Stop8E, 1)))
                    {
                        //Spawn Peds For Stop 8
                        Ped Passenger1Stop8E = World.CreatePed(P1Stop8E);
                        Passenger1Stop8E.Heading = P1Stop8EH;
                        Blip Passenger1Stop8EBlip = Passenger1Stop8E.AttachBlip();
                        Passenger1Stop8EBlip.Name = "Passenger";
                        // Each placement turns on guidance for one more passenger 1. This method
                        // switches no earlier passenger's guidance off.
                        Passenger1Stop8EBlip.RouteActive = true;
                        Ped Passenger2Stop8E = World.CreatePed(P2Stop8E);
                        Passenger2Stop8E.Heading = P2Stop8EH;
                        Blip Passenger2Stop8EBlip = Passenger2Stop8E.AttachBlip();
                        Passenger2Stop8EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 8
                        sign8 = World.CreateObject("BM_busstop_SIGN_5", BusStop8E);
                        sign8.Heading = BStop8EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop7E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop7E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Stop 7 also uses any free seat for passenger 1 and the right rear
                            // for passenger 2.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop6 = false;
                            // In a run where every stop boards in order, each branch clears the
                            // flag the branch before it set, so the set flag walks forward one
                            // stop per successful press.
                            stop7 = true;
                        }
                        return;
                    }

                    //Bus Stop 8
                    if (PlayerPos.DistanceTo2D(BusStop8E) < 20 && !Exists(World.GetClosestPed(P1Stop9E, 1)))
                    {
                        //Spawn Peds For Stop 9
                        Ped Passenger1Stop9E = World.CreatePed(P1Stop9E);
                        Passenger1Stop9E.Heading = P1Stop9EH;
                        Blip Passenger1Stop9EBlip = Passenger1Stop9E.AttachBlip();
                        Passenger1Stop9EBlip.Name = "Passenger";
                        Passenger1Stop9EBlip.RouteActive = true;
                        Ped Passenger2Stop9E = World.CreatePed(P2Stop9E);
                        Passenger2Stop9E.Heading = P2Stop9EH;
                        Blip Passenger2Stop9EBlip = Passenger2Stop9E.AttachBlip();
                        Passenger2Stop9EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 9
                        sign9 = World.CreateObject("BM_busstop_SIGN_5", BusStop9E);
                        // The sign heading comes from its own field, BStop9EH, separate from the
                        // passengers' heading fields, so the sign and the passengers can face
                        // different ways.
                        sign9.Heading = BStop9EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop8E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop8E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            // Any free seat for passenger 1 and the right rear for passenger 2 is
                            // the most common split. Stops 2, 5, 7, 8, 9, 12, 15, 17, 18 and 19
                            // use it.
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop7 = false;
                            stop8 = true;
                        }
                        // After this return a press near stop 8 is finished. A press here whose
                        // gate failed instead goes on to test stop 9 and every later stop in turn.
                        return;
                    }

                    //Bus Stop 9
                    if (PlayerPos.DistanceTo2D(BusStop9E) < 20 && !Exists(World.GetClosestPed(P1Stop10E, 1)))
                    {
                        //Spawn Peds For Stop 10
                        Ped Passenger1Stop10E = World.CreatePed(P1Stop10E);
                        Passenger1Stop10E.Heading = P1Stop10EH;
                        Blip Passenger1Stop10EBlip = Passenger1Stop10E.AttachBlip();
                        Passenger1Stop10EBlip.Name = "Passenger";
                        // Only this passenger's guidance is turned on by this press, so route
                        // guidance now leads to stop 10's first passenger.
                        Passenger1Stop10EBlip.RouteActive = true;
                        Ped Passenger2Stop10E = World.CreatePed(P2Stop10E);
                        Passenger2Stop10E.Heading = P2Stop10EH;
                        Blip Passenger2Stop10EBlip = Passenger2Stop10E.AttachBlip();
                        Passenger2Stop10EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 10
                        sign10 = World.CreateObject("BM_busstop_SIGN_5", BusStop10E);
                        sign10.Heading = BStop10EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop9E, 1);
                        // These position lookups are the only link to the peds the stop 8 branch
                        // created. The locals that branch used, such as Passenger1Stop9E, last
                        // only for its own press.
                        Ped passenger2 = World.GetClosestPed(P2Stop9E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            // The release follows both passengers' task and fare steps. From here
                            // on the script holds the stop 9 pair only through the game world.
                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop8 = false;
                            stop9 = true;
                        }
                        return;
                    }

                    //Bus Stop 10
                    if (PlayerPos.DistanceTo2D(BusStop10E) < 20 && !Exists(World.GetClosestPed(P1Stop11E, 1)))
                    {
                        //Spawn Peds For Stop 11
                        Ped Passenger1Stop11E = World.CreatePed(P1Stop11E);
                        Passenger1Stop11E.Heading = P1Stop11EH;
                        Blip Passenger1Stop11EBlip = Passenger1Stop11E.AttachBlip();
                        Passenger1Stop11EBlip.Name = "Passenger";
                        // Passenger 2's marker is created without route guidance, as at every
                        // stop.
                        Passenger1Stop11EBlip.RouteActive = true;
                        Ped Passenger2Stop11E = World.CreatePed(P2Stop11E);
                        Passenger2Stop11E.Heading = P2Stop11EH;
                        Blip Passenger2Stop11EBlip = Passenger2Stop11E.AttachBlip();
                        Passenger2Stop11EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 11
                        sign11 = World.CreateObject("BM_busstop_SIGN_5", BusStop11E);
                        sign11.Heading = BStop11EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop10E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop10E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Ten stops in, a run where every pair boarded has credited 20 fares,
                            // which is 100 with BusFare at 5.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop9 = false;
                            // stop10 is set here and cleared only by the stop 11 branch.
                            stop10 = true;
                        }
                        return;
                    }

                    //Bus Stop 11
                    if (PlayerPos.DistanceTo2D(BusStop11E) < 20 && !Exists(World.GetClosestPed(P1Stop12E, 1)))
                    {
                        //Spawn Peds For Stop 12
                        Ped Passenger1Stop12E = World.CreatePed(P1Stop12E);
                        Passenger1Stop12E.Heading = P1Stop12EH;
                        Blip Passenger1Stop12EBlip = Passenger1Stop12E.AttachBlip();
                        Passenger1Stop12EBlip.Name = "Passenger";
                        Passenger1Stop12EBlip.RouteActive = true;
                        Ped Passenger2Stop12E = World.CreatePed(P2Stop12E);
                        Passenger2Stop12E.Heading = P2Stop12EH;
                        Blip Passenger2Stop12EBlip = Passenger2Stop12E.AttachBlip();
                        Passenger2Stop12EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 12
                        sign12 = World.CreateObject("BM_busstop_SIGN_5", BusStop12E);
                        // This method creates signs but removes none. After a full run, sign2
                        // through sign20 each hold the sign placed at their stop.
                        sign12.Heading = BStop12EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop11E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop11E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Stop 11 uses the left rear for passenger 1 and the right rear for
                            // passenger 2, like stops 1, 4, 10, 14 and 20.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop10 = false;
                            stop11 = true;
                        }
                        // A press within range of both stop 11 and stop 12 is handled here while
                        // P1Stop12E is empty. After that the stop 11 gate fails and the same spot
                        // can reach stop 12's branch.
                        return;
                    }

                    //Bus Stop 12
                    if (PlayerPos.DistanceTo2D(BusStop12E) < 20 && !Exists(World.GetClosestPed(P1Stop13E, 1)))
                    {
                        //Spawn Peds For Stop 13
                        Ped Passenger1Stop13E = World.CreatePed(P1Stop13E);
                        Passenger1Stop13E.Heading = P1Stop13EH;
                        Blip Passenger1Stop13EBlip = Passenger1Stop13E.AttachBlip();
                        Passenger1Stop13EBlip.Name = "Passenger";
                        // Guidance now targets stop 13's first passenger.
                        Passenger1Stop13EBlip.RouteActive = true;
                        Ped Passenger2Stop13E = World.CreatePed(P2Stop13E);
                        Passenger2Stop13E.Heading = P2Stop13EH;
                        Blip Passenger2Stop13EBlip = Passenger2Stop13E.AttachBlip();
                        Passenger2Stop13EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 13
                        sign13 = World.CreateObject("BM_busstop_SIGN_5", BusStop13E);
                        sign13.Heading = BStop13EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop12E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop12E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // This is the common split again: any free seat for passenger 1 and
                            // the right rear for passenger 2.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop11 = false;
                            stop12 = true;
                        }
                        // A press near stop 12 that fails the gate because stop 13's passenger
                        // waits goes on to the stop 13 test. If the player is also within 20 units
                        // of BusStop13E, stop 13's branch can run for that press.
                        return;
                    }

                    //Bus Stop 13
                    if (PlayerPos.DistanceTo2D(BusStop13E) < 20 && !Exists(World.GetClosestPed(P1Stop14E, 1)))
                    {
                        //Spawn Peds For Stop 14
                        Ped Passenger1Stop14E = World.CreatePed(P1Stop14E);
                        Passenger1Stop14E.Heading = P1Stop14EH;
                        Blip Passenger1Stop14EBlip = Passenger1Stop14E.AttachBlip();
                        Passenger1Stop14EBlip.Name = "Passenger";
                        // Each stop adds two markers named Passenger, and this method removes none
                        // of them.
                        Passenger1Stop14EBlip.RouteActive = true;
                        Ped Passenger2Stop14E = World.CreatePed(P2Stop14E);
                        Passenger2Stop14E.Heading = P2Stop14EH;
                        Blip Passenger2Stop14EBlip = Passenger2Stop14E.AttachBlip();
                        Passenger2Stop14EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 14
                        sign14 = World.CreateObject("BM_busstop_SIGN_5", BusStop14E);
                        sign14.Heading = BStop14EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop13E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop13E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            // Stop 13 repeats stop 3's split: left rear for passenger 1 and any
                            // free passenger seat for passenger 2.
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop12 = false;
                            stop13 = true;
                        }
                        // Every stop branch ends in this unconditional return, so the
                        // relief-driver test below runs only when none of the twenty stop gates
                        // passed.
                        return;
                    }

                    //Bus Stop 14
                    if (PlayerPos.DistanceTo2D(BusStop14E) < 20 && !Exists(World.GetClosestPed(P1Stop15E, 1)))
                    {
                        //Spawn Peds For Stop 15
                        Ped Passenger1Stop15E = World.CreatePed(P1Stop15E);
                        Passenger1Stop15E.Heading = P1Stop15EH;
                        Blip Passenger1Stop15EBlip = Passenger1Stop15E.AttachBlip();
                        Passenger1Stop15EBlip.Name = "Passenger";
                        Passenger1Stop15EBlip.RouteActive = true;
                        Ped Passenger2Stop15E = World.CreatePed(P2Stop15E);
                        Passenger2Stop15E.Heading = P2Stop15EH;
                        Blip Passenger2Stop15EBlip = Passenger2Stop15E.AttachBlip();
                        Passenger2Stop15EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 15
                        sign15 = World.CreateObject("BM_busstop_SIGN_5", BusStop15E);
                        sign15.Heading = BStop15EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop14E, 1);
                        // If both stop 14 passengers are present but no vehicle is found near the
                        // player, stop 15's pair and sign are still placed above and no fare is
                        // credited.
                        Ped passenger2 = World.GetClosestPed(P2Stop14E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Both rear seats are named here, left and then right.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop13 = false;
                            stop14 = true;
                        }
                        return;
                    }

                    //Bus Stop 15
                    if (PlayerPos.DistanceTo2D(BusStop15E) < 20 && !Exists(World.GetClosestPed(P1Stop16E, 1)))
                    {
                        //Spawn Peds For Stop 16
                        Ped Passenger1Stop16E = World.CreatePed(P1Stop16E);
                        Passenger1Stop16E.Heading = P1Stop16EH;
                        Blip Passenger1Stop16EBlip = Passenger1Stop16E.AttachBlip();
                        Passenger1Stop16EBlip.Name = "Passenger";
                        // This turns on guidance for stop 16's first passenger. Stop 16's
                        // passenger 2, created next, gets a marker only.
                        Passenger1Stop16EBlip.RouteActive = true;
                        Ped Passenger2Stop16E = World.CreatePed(P2Stop16E);
                        Passenger2Stop16E.Heading = P2Stop16EH;
                        Blip Passenger2Stop16EBlip = Passenger2Stop16E.AttachBlip();
                        Passenger2Stop16EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 16
                        sign16 = World.CreateObject("BM_busstop_SIGN_5", BusStop16E);
                        sign16.Heading = BStop16EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop15E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop15E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // With BusFare at 5 and every pair boarded, stops 1 to 15 have added
                            // 30 fares, 150 in all.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop14 = false;
                            // stop14 is cleared and stop15 set. A failed boarding here leaves
                            // stop14 true, which the stop 16 branch does not clear.
                            stop15 = true;
                        }
                        return;
                    }

                    //Bus Stop 16
                    if (PlayerPos.DistanceTo2D(BusStop16E) < 20 && !Exists(World.GetClosestPed(P1Stop17E, 1)))
                    {
                        //Spawn Peds For Stop 17
                        Ped Passenger1Stop17E = World.CreatePed(P1Stop17E);
                        Passenger1Stop17E.Heading = P1Stop17EH;
                        Blip Passenger1Stop17EBlip = Passenger1Stop17E.AttachBlip();
                        Passenger1Stop17EBlip.Name = "Passenger";
                        // Guidance turns to stop 17's first passenger.
                        Passenger1Stop17EBlip.RouteActive = true;
                        Ped Passenger2Stop17E = World.CreatePed(P2Stop17E);
                        Passenger2Stop17E.Heading = P2Stop17EH;
                        Blip Passenger2Stop17EBlip = Passenger2Stop17E.AttachBlip();
                        Passenger2Stop17EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 17
                        sign17 = World.CreateObject("BM_busstop_SIGN_5", BusStop17E);
                        sign17.Heading = BStop17EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop16E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop16E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            // Stop 16 sends passenger 2 to the left rear, like stop 6, with
                            // passenger 1 taking any free passenger seat.
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop15 = false;
                            // The flag passes from stop15 to stop16 only when both stop 16
                            // passengers and the bus were found.
                            stop16 = true;
                        }
                        return;
                    }

                    //Bus Stop 17
                    if (PlayerPos.DistanceTo2D(BusStop17E) < 20 && !Exists(World.GetClosestPed(P1Stop18E, 1)))
                    {
                        //Spawn Peds For Stop 18
                        Ped Passenger1Stop18E = World.CreatePed(P1Stop18E);
                        Passenger1Stop18E.Heading = P1Stop18EH;
                        Blip Passenger1Stop18EBlip = Passenger1Stop18E.AttachBlip();
                        Passenger1Stop18EBlip.Name = "Passenger";
                        // Route guidance now leads to stop 18's first passenger.
                        Passenger1Stop18EBlip.RouteActive = true;
                        Ped Passenger2Stop18E = World.CreatePed(P2Stop18E);
                        Passenger2Stop18E.Heading = P2Stop18EH;
                        Blip Passenger2Stop18EBlip = Passenger2Stop18E.AttachBlip();
                        Passenger2Stop18EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 18
                        sign18 = World.CreateObject("BM_busstop_SIGN_5", BusStop18E);
                        sign18.Heading = BStop18EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop17E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop17E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // This is the common split for stop 17: any free seat for passenger 1
                            // and the right rear for passenger 2.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop16 = false;
                            // stop17 is set here, and the stop 18 branch clears it when that pair
                            // boards.
                            stop17 = true;
                        }
                        return;
                    }

                    //Bus Stop 18
                    if (PlayerPos.DistanceTo2D(BusStop18E) < 20 && !Exists(World.GetClosestPed(P1Stop19E, 1)))
                    {
                        //Spawn Peds For Stop 19
                        Ped Passenger1Stop19E = World.CreatePed(P1Stop19E);
                        Passenger1Stop19E.Heading = P1Stop19EH;
                        Blip Passenger1Stop19EBlip = Passenger1Stop19E.AttachBlip();
                        Passenger1Stop19EBlip.Name = "Passenger";
                        Passenger1Stop19EBlip.RouteActive = true;
                        Ped Passenger2Stop19E = World.CreatePed(P2Stop19E);
                        Passenger2Stop19E.Heading = P2Stop19EH;
                        Blip Passenger2Stop19EBlip = Passenger2Stop19E.AttachBlip();
                        Passenger2Stop19EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 19
                        sign19 = World.CreateObject("BM_busstop_SIGN_5", BusStop19E);
                        sign19.Heading = BStop19EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop18E, 1);
                        // These lookups find the pair placed by the stop 17 branch, within 1 unit
                        // of P1Stop18E and P2Stop18E.
                        Ped passenger2 = World.GetClosestPed(P2Stop18E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // Eighteen stops in, a run with every pair boarded has credited 36
                            // fares.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop17 = false;
                            stop18 = true;
                        }
                        // The next test covers stop 19, the last stop that places a passenger
                        // pair.
                        return;
                    }

                    //Bus Stop 19
                    if (PlayerPos.DistanceTo2D(BusStop19E) < 20 && !Exists(World.GetClosestPed(P1Stop20E, 1)))
                    {
                        //Spawn Peds For Stop 20
                        Ped Passenger1Stop20E = World.CreatePed(P1Stop20E);
                        Passenger1Stop20E.Heading = P1Stop20EH;
                        Blip Passenger1Stop20EBlip = Passenger1Stop20E.AttachBlip();
                        Passenger1Stop20EBlip.Name = "Passenger";
                        // Guidance is set on stop 20's first passenger, the last passenger this
                        // method creates.
                        Passenger1Stop20EBlip.RouteActive = true;
                        Ped Passenger2Stop20E = World.CreatePed(P2Stop20E);
                        Passenger2Stop20E.Heading = P2Stop20EH;
                        Blip Passenger2Stop20EBlip = Passenger2Stop20E.AttachBlip();
                        Passenger2Stop20EBlip.Name = "Passenger";

                        //Create A2B Bus Stop Sign 20
                        sign20 = World.CreateObject("BM_busstop_SIGN_5", BusStop20E);
                        // sign20 is the last sign placed. The stop 20 branch below places the
                        // relief driver and no sign.
                        sign20.Heading = BStop20EH;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop19E, 1);
                        Ped passenger2 = World.GetClosestPed(P2Stop19E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop18 = false;
                            stop19 = true;
                        }
                        // A press near stop 19 with stop 20's passenger already waiting falls
                        // through to the stop 20 test and then to the driver test.
                        return;
                    }

                    //Bus Stop 20
                    if (PlayerPos.DistanceTo2D(BusStop20E) < 20 && !Exists(World.GetClosestPed(NewDriver, 1)))
                    {
                        //Spawn New From Terminal
                        Ped Passenger1 = World.CreatePed(PedModelB, NewDriver, RelationshipGroup.Player);
                        // The relief driver is created at NewDriver from PedModelB, already in the
                        // player's relationship group. He is turned to a fixed literal heading
                        // instead of a heading field like the passengers.
                        Passenger1.Heading = 139.4489F;
                        Blip Passenger1Blip = Passenger1.AttachBlip();
                        Passenger1Blip.Name = "NewDriver";
                        // Route guidance now leads to the relief driver. While he waits, a second
                        // press here creates no second driver.
                        Passenger1Blip.RouteActive = true;

                        //Check For Peds
                        Ped passenger1 = World.GetClosestPed(P1Stop20E, 1);
                        // These lookups find the pair placed by the stop 19 branch. Unlike stops 1
                        // to 19, this branch creates no sign.
                        Ped passenger2 = World.GetClosestPed(P2Stop20E, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        // If Peds Exist
                        if (Exists(passenger1) && passenger1 != null && Exists(passenger2) && passenger2 != null && Exists(bus) && bus != null)
                        {
                            if ((Exists(bus)) && (bus != null))
                            {
                                //Give Peds Specific Relationship
                                passenger1.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }

                            //Force Peds To Sit and Not Exit Bus
                            passenger1.BlockPermanentEvents = true;
                            passenger1.Task.ClearAll();
                            passenger1.Task.AlwaysKeepTask = true;
                            // Both rear seats are named here, left for passenger 1 and right for
                            // passenger 2, as at stops 1, 4, 10, 11 and 14.
                            passenger1.Task.EnterVehicle(bus, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(bus, VehicleSeat.RightRear);
                            // This is the last fare credit. With BusFare at 5 and every pair
                            // boarded, the run has added 40 fares, 200 in all.
                            Player.Money += BusFare;

                            passenger1.NoLongerNeeded();
                            passenger2.NoLongerNeeded();

                            //Set Stop States
                            stop19 = false;

                            //Spawn New Driver & Play Role
                            stop23 = true;
                        }
                        // If this boarding fails, stop19 stays true and stop23 stays false. The
                        // driver already waits, so the next press here fails the gate and falls
                        // through to the driver test.
                        return;
                    }

                    //New Driver Task
                    if (PlayerPos.DistanceTo2D(NewDriver) < 15)
                    {
                        //Find Them
                        float BusMaxSpeed = 10f;
                        // This test runs only when no stop branch took the press, and its 15-unit
                        // range is tighter than the stops' 20: at 17 units from NewDriver nothing
                        // happens. It does not read stop23, so any press in range can run it. The
                        // driver is looked up within 1 unit of the point where he was created.
                        Ped NewDrvr = World.GetClosestPed(NewDriver, 1);

                        //Check For Bus
                        Vehicle bus = World.GetClosestVehicle(Player.Character.Position, 0);

                        //Give New Driver "Life"
                        DriveTask = new TaskSequence();

                        // New Driver waits, gets in, then drives the bus.
                        DriveTask.AddTask.Wait(5000);
                        // The 5000 ms wait is the first step of the sequence, so the driver starts
                        // to board about 5 seconds after the sequence begins, into the bus found at
                        // the player.
                        DriveTask.AddTask.EnterVehicle(bus, VehicleSeat.Driver);
                        // The last step cruises the bus with BusMaxSpeed, which is 10. The
                        // sequence is stored in the DriveTask field and rebuilt on every press in
                        // range, even when no driver is found below.
                        DriveTask.AddTask.CruiseWithVehicle(bus, BusMaxSpeed, true);

                        // If Bus And Peds Exist
                        if (Exists(NewDrvr) && NewDrvr != null && Exists(bus) && bus != null)
                        {
                            //Give Peds Specific Relationship
                            NewDrvr.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);

                            //Player Exits Bus
                            NewDrvr.BlockPermanentEvents = true;
                            // As with the passengers, tasks are cleared before the sequence
                            // starts, because clearing afterwards would drop it.
                            NewDrvr.Task.ClearAll();
                            NewDrvr.Task.AlwaysKeepTask = true;
                            NewDrvr.Task.PerformSequence(DriveTask);
                            // The player is told to leave the vehicle only after the driver's
                            // sequence has been issued. Its first step is the wait, so the driver
                            // does not head for the seat at once.
                            Player.Character.LeaveVehicle();
                            // Wages is paid once per hand-over, and only when both the driver and
                            // the bus were found. A run where every pair boarded ends with 40
                            // fares plus Wages.
                            Player.Money += Wages;
                            // The driver is released only after his sequence is issued, as with
                            // the passengers.
                            NewDrvr.NoLongerNeeded();

                            //Route & Station Check 
                            Route_E = false;
                            // Route_On and stop23 are cleared together with Route_E. This branch
                            // never reads stop23, so stop23 is cleared whether or not the stop 20
                            // boarding succeeded.
                            Route_On = false;
                            stop23 = false;
                        }
                        // If the driver or the bus was missing, the route stays on. Any later
                        // press within 15 units that no stop branch takes runs this test again and
                        // rebuilds DriveTask.
                        return;
                    }
                }
            }
        }
    }

    #endregion
}
