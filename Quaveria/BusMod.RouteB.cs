/*
 * Runs route B of a bus job one key press at a time. When the player presses the EnterBus key near
 * a stop, the handler spawns the passengers who will wait at the following stop. It then boards
 * the passengers waiting at the current stop into the vehicle found at the player, paying one
 * BusFare per boarder. Stops are tested in order in a single else-if chain, and a branch fires
 * only while the player is within 15 units of its stop and the next stop's first passenger spot is
 * empty. A successful boarding clears one stopN flag and sets the next, shared fields this handler
 * writes but never reads. At stop 21 a relief driver is spawned instead of passengers; at
 * EndOfLine that driver is given a task sequence to take the vehicle away, the player gets out, is
 * paid Wages and route B is switched off.
 */
using GTA;

namespace Quaveria
{    
    public partial class BusMod : Script
    {
        /// <summary>
        /// Handles a key press and does at most one stop's work per call, because all stops sit in
        /// one else-if chain where the first matching branch wins. Nothing is returned; every
        /// effect is a world spawn, a ped task, a change to Player.Money or a write to the class's
        /// route flags.
        /// </summary>
        private void BusStop1B_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // Any key other than EnterBus leaves the handler without touching the world.
            if (e.Key == EnterBus)
            {
                // Sampled once per press and used for every stop's distance test; the vehicle
                // lookups further down read Player.Character.Position again instead of reusing
                // this copy.
                Vector3 playerPosition = Player.Character.Position;
                // Both flags must be true. The EndOfLine branch sets Route_B to false, so after a
                // completed hand-over every later press stops here unless Route_B is set true
                // again.
                if (App_On && Route_B)
                {
                    // Each stop branch has two conditions: the player is within 15 units of the
                    // stop, measured on the horizontal plane, and no ped stands within 1.0 of the
                    // next stop's first passenger spot. Example: at BusStop1B with nothing at
                    // Passenger2B, this branch runs. Pressed again, the Passenger2B spot is
                    // occupied, so evaluation falls through to BusStop2B, which is normally out of
                    // range, and nothing happens. The guard looks only at that one spot, not at
                    // whether boarding here succeeded.
                    if (playerPosition.DistanceTo2D(BusStop1B) < 15 && !Exists(World.GetClosestPed(Passenger2B, 1.0f)))
                    {
                        // Passengers for the next stop are created before the boarding check. They
                        // are spawned even when nobody boards. While they wait, the stop's test
                        // above fails, so repeated presses here add no duplicates.
                        Ped ped2B = World.CreatePed(Passenger2B);
                        // Sets the facing for this ped at its waiting spot; each spawn in this
                        // chain has its own heading value, and a few spawns further down set none.
                        ped2B.Heading = 213.2423f;
                        // Every waiting passenger gets a blip. Only the first spawn for each next
                        // stop also gets RouteActive, so the route leads to that spot; a second
                        // ped at the same stop, such as ped3B below, has a plain blip.
                        Blip ped2Blip = ped2B.AttachBlip();
                        ped2Blip.Name = "Passenger";
                        ped2Blip.RouteActive = true;
                        // This is the second waiter for stop 2 and boards there together with
                        // ped2B. The guard above checked only the Passenger2B spot, so this spot
                        // is not tested before spawning.
                        Ped ped3B = World.CreatePed(Passenger3B);
                        ped3B.Heading = 166.7520f;
                        Blip ped3Blip = ped3B.AttachBlip();
                        ped3Blip.Name = "Passenger";
                        // Finds the ped waiting at this stop by searching a 1.0 radius around the
                        // Passenger1B spot; the check below accepts neither null nor a ped for
                        // which Exists fails.
                        Ped passenger = World.GetClosestPed(Passenger1B, 1.0f);
                        // The search is centred on the player with a radius of 0.0, and the
                        // vehicle it returns is the one the passenger is sent to board.
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        // Boarding needs both the waiting ped and the vehicle. If either lookup
                        // fails, no task is given, no fare is paid and the stop flags stay as they
                        // were, yet the stop-2 peds created above remain in the world.
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            // Sets this ped's stance toward the Player relationship group to
                            // Respect before it is told to board.
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            // BlockPermanentEvents and AlwaysKeepTask are set around ClearAll so
                            // the ped drops whatever it was doing and holds on to the single
                            // EnterVehicle task that follows, rather than reacting to world
                            // events.
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // AnyPassengerSeat leaves the seat choice to the game; the
                            // two-passenger stops below instead name LeftRear or RightRear for at
                            // least one rider.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            // One fare per boarded ped.
                            Player.Money += BusFare;
                            // Released only after its task has been issued; from here on the
                            // handler keeps no reference to this ped.
                            passenger.NoLongerNeeded();
                            // station is cleared only in this first branch. The stopN flags are
                            // written as a relay, one cleared and the next set, but no branch in
                            // this handler reads them: which branch runs depends only on the
                            // player's position and the spawn guards.
                            station = false;
                            stop1 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop2B) < 15 && !Exists(World.GetClosestPed(Passenger4B, 1.0f)))
                    {
                        // Stop 2 spawns a single waiter for stop 3, the ped its guard checks, and
                        // that ped's blip carries the route.
                        Ped ped4B = World.CreatePed(Passenger4B);
                        ped4B.Heading = 296.9627f;
                        Blip ped4Blip = ped4B.AttachBlip();
                        ped4Blip.Name = "Passenger";
                        ped4Blip.RouteActive = true;
                        // Stop 2 collects the two peds spawned at stop 1, each found by its own
                        // 1.0-radius search around its spot.
                        Ped passenger = World.GetClosestPed(Passenger2B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger3B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        // All three lookups must succeed. If only one of the two waiters is found,
                        // neither boards and no fare is paid.
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // The two boarders here are sent to different named seats, LeftRear
                            // and RightRear, rather than AnyPassengerSeat.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            // A fare is added right after each boarder is tasked, so this branch
                            // pays twice; with a BusFare of 5, Player.Money rises by 10 on one
                            // press.
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            // Both boarders are released together, once both have their tasks and
                            // fares.
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // stop1 is cleared and stop2 set only when the double boarding
                            // succeeded.
                            stop1 = false;
                            stop2 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop3B) < 15 && !Exists(World.GetClosestPed(Passenger5B, 1.0f)))
                    {
                        // Stop 3 spawns one waiter for stop 4 and boards the single ped spawned by
                        // stop 2.
                        Ped ped5B = World.CreatePed(Passenger5B);
                        ped5B.Heading = 227.2465f;
                        Blip ped5Blip = ped5B.AttachBlip();
                        ped5Blip.Name = "Passenger";
                        ped5Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger4B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop2 to stop3 relay is skipped, together with the fare, if the
                            // waiter or the vehicle is missing.
                            stop2 = false;
                            stop3 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop4B) < 15 && !Exists(World.GetClosestPed(Passenger6B, 1.0f)))
                    {
                        // Stop 4 spawns a pair for stop 5. The guard above tested only the
                        // Passenger6B spot, and Passenger7B gets a blip without a route.
                        Ped ped6B = World.CreatePed(Passenger6B);
                        ped6B.Heading = 131.4037f;
                        Blip ped6Blip = ped6B.AttachBlip();
                        ped6Blip.Name = "Passenger";
                        ped6Blip.RouteActive = true;
                        Ped ped7B = World.CreatePed(Passenger7B);
                        ped7B.Heading = 90.07323f;
                        Blip ped7Blip = ped7B.AttachBlip();
                        ped7Blip.Name = "Passenger";
                        // Only the single stop-3 spawn boards here; the pair just created waits
                        // for stop 5.
                        Ped passenger = World.GetClosestPed(Passenger5B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // This single rider is sent to RightRear by name, while stop 3's rider
                            // used AnyPassengerSeat.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            stop3 = false;
                            stop4 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop5B) < 15 && !Exists(World.GetClosestPed(Passenger8B, 1.0f)))
                    {
                        // Stop 5 spawns one waiter for stop 6 and boards the stop-4 pair.
                        Ped ped8B = World.CreatePed(Passenger8B);
                        ped8B.Heading = 102.6980f;
                        Blip ped8Blip = ped8B.AttachBlip();
                        ped8Blip.Name = "Passenger";
                        ped8Blip.RouteActive = true;
                        // Two lookups, one for each spot filled by stop 4; both must find a ped
                        // for either to board.
                        Ped passenger = World.GetClosestPed(Passenger6B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger7B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // The first rider takes LeftRear; the second is sent to any passenger
                            // seat.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            // A second fare is paid for the second rider, so one press here pays
                            // BusFare twice.
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The stop4 to stop5 relay happens only after both riders were tasked
                            // and paid for.
                            stop4 = false;
                            stop5 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop6B) < 15 && !Exists(World.GetClosestPed(Passenger9B, 1.0f)))
                    {
                        // Stop 6 spawns the pair for stop 7, with the route on the Passenger9B
                        // blip, the spot its guard tests.
                        Ped ped9B = World.CreatePed(Passenger9B);
                        ped9B.Heading = 136.3291f;
                        Blip ped9Blip = ped9B.AttachBlip();
                        ped9Blip.Name = "Passenger";
                        ped9Blip.RouteActive = true;
                        Ped ped10B = World.CreatePed(Passenger10B);
                        ped10B.Heading = 90.81848f;
                        Blip ped10Blip = ped10B.AttachBlip();
                        ped10Blip.Name = "Passenger";
                        // Boards the stop-5 spawn; the new pair at Passenger9B and Passenger10B is
                        // left waiting for stop 7.
                        Ped passenger = World.GetClosestPed(Passenger8B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop5 to stop6 relay runs only on a successful boarding.
                            stop5 = false;
                            stop6 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop7B) < 15 && !Exists(World.GetClosestPed(Passenger11B, 1.0f)))
                    {
                        // Stop 7 spawns the waiter for stop 8 and collects the stop-6 pair.
                        Ped ped11B = World.CreatePed(Passenger11B);
                        ped11B.Heading = 114.0409f;
                        Blip ped11Blip = ped11B.AttachBlip();
                        ped11Blip.Name = "Passenger";
                        ped11Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger9B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger10B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The stop6 to stop7 relay needs both riders of the pair to have been
                            // found.
                            stop6 = false;
                            stop7 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop8B) < 15 && !Exists(World.GetClosestPed(Passenger12B, 1.0f)))
                    {
                        // Stop 8 spawns one waiter for stop 9 and boards the single ped from stop
                        // 7.
                        Ped ped12B = World.CreatePed(Passenger12B);
                        ped12B.Heading = 128.3785f;
                        Blip ped12Blip = ped12B.AttachBlip();
                        ped12Blip.Name = "Passenger";
                        ped12Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger11B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // This single rider is sent to RightRear by name.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop7 to stop8 relay.
                            stop7 = false;
                            stop8 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop9B) < 15 && !Exists(World.GetClosestPed(Passenger13B, 1.0f)))
                    {
                        // Stop 9 spawns one waiter for stop 10 and boards the stop-8 spawn into
                        // any passenger seat.
                        Ped ped13B = World.CreatePed(Passenger13B);
                        ped13B.Heading = 206.7181f;
                        Blip ped13Blip = ped13B.AttachBlip();
                        ped13Blip.Name = "Passenger";
                        ped13Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger12B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop8 to stop9 relay.
                            stop8 = false;
                            stop9 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop10B) < 15 && !Exists(World.GetClosestPed(Passenger14B, 1.0f)))
                    {
                        // Stop 10 spawns a pair for stop 11; only the Passenger14B spot is guarded
                        // and route-marked.
                        Ped ped14B = World.CreatePed(Passenger14B);
                        ped14B.Heading = 302.1966f;
                        Blip ped14Blip = ped14B.AttachBlip();
                        ped14Blip.Name = "Passenger";
                        ped14Blip.RouteActive = true;
                        Ped ped15B = World.CreatePed(Passenger15B);
                        ped15B.Heading = 289.3155f;
                        Blip ped15Blip = ped15B.AttachBlip();
                        ped15Blip.Name = "Passenger";
                        // Boards the single stop-9 spawn.
                        Ped passenger = World.GetClosestPed(Passenger13B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop9 to stop10 relay.
                            stop9 = false;
                            stop10 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop11B) < 15 && !Exists(World.GetClosestPed(Passenger16B, 1.0f)))
                    {
                        // Stop 11 spawns one waiter for stop 12 and collects the stop-10 pair.
                        Ped ped16B = World.CreatePed(Passenger16B);
                        ped16B.Heading = 205.1498f;
                        Blip ped16Blip = ped16B.AttachBlip();
                        ped16Blip.Name = "Passenger";
                        ped16Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger14B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger15B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        // As at the other pair stops, a missing partner blocks both boardings and
                        // both fares.
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The stop10 to stop11 relay.
                            stop10 = false;
                            stop11 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop12B) < 15 && !Exists(World.GetClosestPed(Passenger17B, 1.0f)))
                    {
                        // Stop 12 spawns one waiter for stop 13 and boards the stop-11 spawn.
                        Ped ped17B = World.CreatePed(Passenger17B);
                        ped17B.Heading = 307.1994f;
                        Blip ped17Blip = ped17B.AttachBlip();
                        ped17Blip.Name = "Passenger";
                        ped17Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger16B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop11 to stop12 relay.
                            stop11 = false;
                            stop12 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop13B) < 15 && !Exists(World.GetClosestPed(Passenger18B, 1.0f)))
                    {
                        // Stop 13 spawns the pair for stop 14 without setting a heading on either
                        // ped, unlike most spawns above.
                        Ped ped18B = World.CreatePed(Passenger18B);
                        Blip ped18Blip = ped18B.AttachBlip();
                        ped18Blip.Name = "Passenger";
                        ped18Blip.RouteActive = true;
                        Ped ped19B = World.CreatePed(Passenger19B);
                        Blip ped19Blip = ped19B.AttachBlip();
                        ped19Blip.Name = "Passenger";
                        // Boards the single ped spawned at stop 12; it is sent to LeftRear.
                        Ped passenger = World.GetClosestPed(Passenger17B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop12 to stop13 relay.
                            stop12 = false;
                            stop13 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop14B) < 15 && !Exists(World.GetClosestPed(Passenger20B, 1.0f)))
                    {
                        // Stop 14 spawns one waiter for stop 15 and collects the pair from stop
                        // 13.
                        Ped ped20B = World.CreatePed(Passenger20B);
                        ped20B.Heading = 212.4534f;
                        Blip ped20Blip = ped20B.AttachBlip();
                        ped20Blip.Name = "Passenger";
                        ped20Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger18B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger19B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            // Here the first rider takes any passenger seat and the second is
                            // named RightRear, the reverse of the stop-5 order.
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The stop13 to stop14 relay.
                            stop13 = false;
                            stop14 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop15B) < 15 && !Exists(World.GetClosestPed(Passenger21B, 1.0f)))
                    {
                        // Stop 15 spawns one waiter for stop 16 and boards the stop-14 spawn into
                        // LeftRear.
                        Ped ped21B = World.CreatePed(Passenger21B);
                        ped21B.Heading = 126.9455f;
                        Blip ped21Blip = ped21B.AttachBlip();
                        ped21Blip.Name = "Passenger";
                        ped21Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger20B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop14 to stop15 relay.
                            stop14 = false;
                            stop15 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop16B) < 15 && !Exists(World.GetClosestPed(Passenger22B, 1.0f)))
                    {
                        // Stop 16 spawns one waiter for stop 17, again with no heading set.
                        Ped ped22B = World.CreatePed(Passenger22B);
                        Blip ped22Blip = ped22B.AttachBlip();
                        ped22Blip.Name = "Passenger";
                        ped22Blip.RouteActive = true;
                        // Boards the ped spawned at stop 15.
                        Ped passenger = World.GetClosestPed(Passenger21B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop15 to stop16 relay.
                            stop15 = false;
                            stop16 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop17B) < 15 && !Exists(World.GetClosestPed(Passenger23B, 1.0f)))
                    {
                        // Stop 17 spawns the pair for stop 18 with no heading on either; the guard
                        // above checked only the Passenger23B spot.
                        Ped ped23B = World.CreatePed(Passenger23B);
                        Blip ped23Blip = ped23B.AttachBlip();
                        ped23Blip.Name = "Passenger";
                        ped23Blip.RouteActive = true;
                        Ped ped24B = World.CreatePed(Passenger24B);
                        Blip ped24Blip = ped24B.AttachBlip();
                        ped24Blip.Name = "Passenger";
                        // Boards the single stop-16 spawn into LeftRear.
                        Ped passenger = World.GetClosestPed(Passenger22B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop16 to stop17 relay.
                            stop16 = false;
                            stop17 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop18B) < 15 && !Exists(World.GetClosestPed(Passenger25B, 1.0f)))
                    {
                        // Stop 18 spawns one waiter for stop 19 and collects the stop-17 pair.
                        Ped ped25B = World.CreatePed(Passenger25B);
                        ped25B.Heading = 300.0518f;
                        Blip ped25Blip = ped25B.AttachBlip();
                        ped25Blip.Name = "Passenger";
                        ped25Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger23B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger24B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The stop17 to stop18 relay.
                            stop17 = false;
                            stop18 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop19B) < 15 && !Exists(World.GetClosestPed(Passenger26B, 1.0f)))
                    {
                        // Stop 19 spawns one waiter for stop 20 and boards the stop-18 spawn.
                        Ped ped26B = World.CreatePed(Passenger26B);
                        ped26B.Heading = 294.6233f;
                        Blip ped26Blip = ped26B.AttachBlip();
                        ped26Blip.Name = "Passenger";
                        ped26Blip.RouteActive = true;
                        Ped passenger = World.GetClosestPed(Passenger25B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop18 to stop19 relay.
                            stop18 = false;
                            stop19 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop20B) < 15 && !Exists(World.GetClosestPed(Passenger27B, 1.0f)))
                    {
                        // Stop 20 spawns the last passenger pair, which the stop-21 branch picks
                        // up.
                        Ped ped27B = World.CreatePed(Passenger27B);
                        ped27B.Heading = 300.5810f;
                        Blip ped27Blip = ped27B.AttachBlip();
                        ped27Blip.Name = "Passenger";
                        ped27Blip.RouteActive = true;
                        Ped ped28B = World.CreatePed(Passenger28B);
                        ped28B.Heading = 287.8604f;
                        Blip ped28Blip = ped28B.AttachBlip();
                        ped28Blip.Name = "Passenger";
                        // Boards the stop-19 spawn into RightRear.
                        Ped passenger = World.GetClosestPed(Passenger26B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            // The stop19 to stop20 relay.
                            stop19 = false;
                            stop20 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(BusStop21B) < 15 && !Exists(World.GetClosestPed(NewDriver, 1.0f)))
                    {
                        // Stop 21 differs from the other stops. Instead of a passenger, it creates
                        // the relief driver from PedModelB at the NewDriver spot, placed directly
                        // in the Player relationship group. The guard above tests that same spot,
                        // and the EndOfLine branch later looks this ped up there.
                        Ped pedDriver = World.CreatePed(PedModelB, NewDriver, RelationshipGroup.Player);
                        pedDriver.Heading = 139.4489f;
                        Blip pedDriverBlip = pedDriver.AttachBlip();
                        // The blip is named NewDriver rather than Passenger and carries the route,
                        // so the next marked destination is the driver's spot.
                        pedDriverBlip.Name = "NewDriver";
                        pedDriverBlip.RouteActive = true;
                        // Collects the final pair spawned at stop 20.
                        Ped passenger = World.GetClosestPed(Passenger27B, 1.0f);
                        Ped passenger2 = World.GetClosestPed(Passenger28B, 1.0f);
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        if (Exists(passenger) && passenger != null && Exists(passenger2) && passenger2 != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            passenger.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger.BlockPermanentEvents = true;
                            passenger.Task.ClearAll();
                            passenger.Task.AlwaysKeepTask = true;
                            passenger.Task.EnterVehicle(closestVehicleT, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            passenger2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            passenger2.BlockPermanentEvents = true;
                            passenger2.Task.ClearAll();
                            passenger2.Task.AlwaysKeepTask = true;
                            passenger2.Task.EnterVehicle(closestVehicleT, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            passenger.NoLongerNeeded();
                            passenger2.NoLongerNeeded();
                            // The relay jumps from stop20 to stop23; stop23 is the flag the
                            // EndOfLine branch clears.
                            stop20 = false;
                            stop23 = true;
                        }
                    }
                    else if (playerPosition.DistanceTo2D(EndOfLine) < 15)
                    {
                        // The speed passed to CruiseWithVehicle in the sequence below.
                        float driveSpeed = 10.0f;
                        // Looks up the driver spawned by the stop-21 branch within 1.0 of
                        // NewDriver. If that ped has moved off the spot or is gone, the hand-over
                        // below is skipped.
                        Ped reliefDriver = World.GetClosestPed(NewDriver, 1.0f);
                        // The relief driver takes over the vehicle found at the player, the bus
                        // the hand-over check below requires.
                        Vehicle closestVehicleT = World.GetClosestVehicle(Player.Character.Position, 0.0f);
                        // A fresh sequence replaces the DriveTask field on every press in range.
                        // It is built before the existence check, so it is created even when no
                        // hand-over follows.
                        DriveTask = new TaskSequence();
                        // The sequence starts with a wait of 5000 milliseconds before the driver
                        // moves to the vehicle.
                        DriveTask.AddTask.Wait(5000);
                        // The steps run in the order added: wait, take the driver seat of the
                        // found vehicle, then cruise it at driveSpeed.
                        DriveTask.AddTask.EnterVehicle(closestVehicleT, VehicleSeat.Driver);
                        DriveTask.AddTask.CruiseWithVehicle(closestVehicleT, driveSpeed, true);
                        // This branch has no spawn guard; repeated presses are stopped only by
                        // clearing Route_B below. If the driver or vehicle lookup fails, no flag
                        // changes, so a later press here rebuilds the sequence and tries again.
                        if (Exists(reliefDriver) && reliefDriver != null && Exists(closestVehicleT) && closestVehicleT != null)
                        {
                            reliefDriver.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            reliefDriver.BlockPermanentEvents = true;
                            // ClearAll runs before PerformSequence so the drive sequence is the
                            // driver's only task.
                            reliefDriver.Task.ClearAll();
                            reliefDriver.Task.AlwaysKeepTask = true;
                            reliefDriver.Task.PerformSequence(DriveTask);
                            // The player is ordered out in the same call that starts the driver's
                            // sequence, so the exit happens during the sequence's opening wait.
                            Player.Character.LeaveVehicle();
                            // Wages is paid once, on hand-over, on top of the fares collected at
                            // each stop.
                            Player.Money += Wages;
                            reliefDriver.NoLongerNeeded();
                            // Clearing Route_B closes the outer gate, so no branch of this handler
                            // runs on later presses; Route_On and stop23 are reset alongside it.
                            Route_B = false;
                            Route_On = false;
                            stop23 = false;
                        }
                    }
                }
            }
        }
    }
}
