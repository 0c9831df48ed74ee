/*
 * Runs route D from one key handler: each boarding-key press near a stop spawns the riders, and
 * usually a sign, for the next stop, then boards the riders waiting at the current stop into the
 * player's vehicle and pays a fare for each one. From stop 2 on, a stop's riders are the peds
 * spawned by the previous stop's branch. They are found again only by their position, so stops
 * only board anyone when reached in order. Progress is also kept in the stop flags, in Route_D and
 * Route_On, and in the sign and DriveTask fields, all shared with the rest of the class. The last
 * branch hands the vehicle to a spawned driver, pays wages and switches route D off.
 */
using System.Windows.Forms;
using GTA;
using GTA.Native;


namespace Quaveria
{
    public partial class BusMod : Script
    {
        /// <summary>
        /// Handles the boarding key for route D. The stop is chosen by the player's distance to
        /// each stop position, so each press acts on whichever stop the player is near, unless
        /// that stop's next rider already waits. The stopN flags set below are never read here.
        /// </summary>
        private void BusStop1D_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // Any other key leaves the handler at once. Because the stop tests below form one
            // else-if chain, a press of this key does the work of at most one stop.
            if (e.Key == EnterBus)
            {
                // The position is read once per press, and every stop test measures against it
                // with DistanceTo2D, which ignores height. A player 30 m above a stop but 5 m
                // across from it still counts as within 20 m.
                GTA.Vector3 pc_location = Player.Character.Position;
                // Both flags must be set. Once the final handover branch clears Route_D, later
                // presses skip everything below until Route_D is set true again.
                if (App_On && Route_D)
                {
                    // The else-if chain tests stops in route order and the first match wins. If
                    // two stop circles overlap, the earlier stop takes the press until its next
                    // rider waits; only then can the later one be reached from the overlap.
                    if (pc_location.DistanceTo2D(BusStop1D) < 20 && !Exists(World.GetClosestPed(Passenger2D, 1.0f)))
                    {
                        // The next stop's rider is spawned at the start of the branch, before this
                        // stop's rider is checked. The spawn, its blip and the sign happen even
                        // when boarding below fails. While that rider waits, the stop's test above
                        // fails, so another press adds no second rider or sign.
                        Ped passenger1D = World.CreatePed(Passenger2D);
                        // Local names run one number behind the position they spawn at:
                        // passenger1D stands at Passenger2D. Later branches find this rider by
                        // that position only, never through this variable, so moving a position
                        // means changing both the spawn and the later lookup.
                        passenger1D.Heading = 248.2300f;
                        // The blip marks the spawned rider on the map and is labelled with the
                        // Name set next.
                        Blip p_blip1D = passenger1D.AttachBlip();
                        p_blip1D.Name = "Passenger";
                        // RouteActive draws a GPS route to this rider, which stands at the next
                        // stop, so the player is led on along route D.
                        p_blip1D.RouteActive = true;
                        // The sign goes to the next stop's position and is stored in a class field
                        // rather than a local, so it stays reachable after this handler returns.
                        sign2 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop2D);
                        sign2.Heading = 277.1157f;

                        // This lookup finds any ped within 1 m of Passenger1D. No branch in this
                        // handler spawns a ped there, so stop 1 boards someone only if a ped
                        // already stands at that spot.
                        Ped c_ped1D = World.GetClosestPed(Passenger1D, 1.0f);
                        // A 0 radius from the player's own position picks the vehicle the player
                        // is in.
                        Vehicle c_veh1D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        // Fare, seating and the progress flags depend on the rider and the
                        // vehicle being found.
                        if (Exists(c_ped1D) && c_ped1D != null && Exists(c_veh1D) && c_veh1D != null)
                        {
                            if (Exists(c_veh1D) && c_veh1D != null)
                            {
                                // The rider is set to respect the player's group before its events
                                // are blocked and its task is changed.
                                c_ped1D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            // With permanent events blocked, reactions to world events do not take
                            // the rider off the enter task given below.
                            c_ped1D.BlockPermanentEvents = true;
                            // Clearing first makes the enter task replace whatever the ped was
                            // already doing.
                            c_ped1D.Task.ClearAll();
                            // This must be set before NoLongerNeeded below, so the enter task
                            // keeps running after the script releases the ped.
                            c_ped1D.Task.AlwaysKeepTask = true;
                            // Each branch fixes its own seat. Stop 1 uses LeftRear, and where two
                            // riders board, the second is sent to a different seat or to any
                            // passenger seat.
                            c_ped1D.Task.EnterVehicle(c_veh1D, VehicleSeat.LeftRear);
                            // The fare is paid when the enter task is given, not when the rider is
                            // seated, so the money arrives even if the rider never reaches the
                            // vehicle.
                            Player.Money += BusFare;
                            // The rider is released once its task is set, and nothing later in the
                            // handler refers to it again.
                            c_ped1D.NoLongerNeeded();
                            // Only this branch clears station. Each later successful branch clears
                            // the previous stop's flag and sets its own, so the flag moves along
                            // the route: stop1, then stop2, up to stop19, and then stop23.
                            station = false;
                            stop1 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop2D) < 20 && !Exists(World.GetClosestPed(Passenger3D, 1.0f)))
                    {
                        // Stop 2 spawns two riders for stop 3, at Passenger3D and Passenger4D. The
                        // guard of this branch tests only Passenger3D.
                        Ped passenger2D = World.CreatePed(Passenger3D);
                        passenger2D.Heading = 159.9400f;
                        Blip p_blip2D = passenger2D.AttachBlip();
                        p_blip2D.Name = "Passenger";
                        p_blip2D.RouteActive = true;
                        // Of the two riders spawned here, only the first gets RouteActive, so the
                        // GPS route leads to one spot even though two riders wait there.
                        Ped passenger3D = World.CreatePed(Passenger4D);
                        passenger3D.Heading = 74.0300f;
                        Blip p_blip3D = passenger3D.AttachBlip();
                        p_blip3D.Name = "Passenger";
                        // Each sign object is placed at the stop that the riders spawned in the
                        // same branch will wait at.
                        sign3 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop3D);
                        sign3.Heading = 187.7989f;

                        // The stop 2 rider is the ped that the stop 1 branch spawned at
                        // Passenger2D.
                        Ped c_ped2D = World.GetClosestPed(Passenger2D, 1.0f);
                        Vehicle c_veh2D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped2D) && c_ped2D != null && Exists(c_veh2D) && c_veh2D != null)
                        {
                            if (Exists(c_veh2D) && c_veh2D != null)
                            {
                                c_ped2D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped2D.BlockPermanentEvents = true;
                            c_ped2D.Task.ClearAll();
                            c_ped2D.Task.AlwaysKeepTask = true;
                            // This rider takes RightRear, where stop 1 used LeftRear.
                            c_ped2D.Task.EnterVehicle(c_veh2D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped2D.NoLongerNeeded();
                            // Clearing stop1 while setting stop2 keeps a single flag marking the
                            // last stop that was served.
                            stop1 = false;
                            stop2 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop3D) < 20 && !Exists(World.GetClosestPed(Passenger5D, 1.0f)))
                    {
                        // Stop 3 spawns one rider at Passenger5D for stop 4, and places the stop 4
                        // sign.
                        Ped passenger3D = World.CreatePed(Passenger5D);
                        passenger3D.Heading = 79.67f;
                        Blip p_blip3D = passenger3D.AttachBlip();
                        p_blip3D.Name = "Passenger";
                        p_blip3D.RouteActive = true;
                        sign4 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop4D);
                        sign4.Heading = 91.16625f;

                        // Both riders that the stop 2 branch placed are looked up. The test below
                        // needs both of them and the vehicle, so if either rider has gone, nobody
                        // boards and no fare is paid, even though the stop 4 rider and sign were
                        // already spawned above.
                        Ped c_ped3D = World.GetClosestPed(Passenger3D, 1.0f);
                        Ped c_ped4D = World.GetClosestPed(Passenger4D, 1.0f);
                        Vehicle c_veh3D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped3D) && c_ped3D != null && Exists(c_ped4D) && c_ped4D != null && Exists(c_veh3D) && c_veh3D != null)
                        {
                            if (Exists(c_veh3D) && c_veh3D != null)
                            {
                                c_ped3D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped3D.BlockPermanentEvents = true;
                            c_ped3D.Task.ClearAll();
                            c_ped3D.Task.AlwaysKeepTask = true;
                            // The first rider gets LeftRear.
                            c_ped3D.Task.EnterVehicle(c_veh3D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped4D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped4D.BlockPermanentEvents = true;
                            c_ped4D.Task.ClearAll();
                            c_ped4D.Task.AlwaysKeepTask = true;
                            // AnyPassengerSeat leaves the choice of a free passenger seat for the
                            // second rider to the game.
                            c_ped4D.Task.EnterVehicle(c_veh3D, VehicleSeat.AnyPassengerSeat);
                            // A fare is added once per rider, so with BusFare at 5 this two-rider
                            // stop pays 10 in total.
                            Player.Money += BusFare;
                            // Both riders are released only after each has been given its own
                            // task.
                            c_ped3D.NoLongerNeeded();
                            c_ped4D.NoLongerNeeded();
                            stop2 = false;
                            stop3 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop4D) < 20 && !Exists(World.GetClosestPed(Passenger6D, 1.0f)))
                    {
                        // Stop 4 spawns riders at Passenger6D, which gets the route, and
                        // Passenger7D, both for stop 5, and places the stop 5 sign.
                        Ped passenger4D =  World.CreatePed(Passenger6D);
                        passenger4D.Heading = 257.8f;
                        Blip p_blip4D = passenger4D.AttachBlip();
                        p_blip4D.Name = "Passenger";
                        p_blip4D.RouteActive = true;
                        Ped passenger5D = World.CreatePed(Passenger7D);
                        passenger5D.Heading = 159.74f;
                        Blip p_blip5D = passenger5D.AttachBlip();
                        p_blip5D.Name = "Passenger";
                        sign5 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop5D);
                        sign5.Heading = 268.4365f;

                        // Only the Passenger5D rider, spawned by stop 3, boards here.
                        Ped c_ped4D = World.GetClosestPed(Passenger5D, 1.0f);
                        Vehicle c_veh4D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped4D) && c_ped4D != null && Exists(c_veh4D) && c_veh4D != null)
                        {
                            if (Exists(c_veh4D) && c_veh4D != null)
                            {
                                c_ped4D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped4D.BlockPermanentEvents = true;
                            c_ped4D.Task.ClearAll();
                            c_ped4D.Task.AlwaysKeepTask = true;
                            c_ped4D.Task.EnterVehicle(c_veh4D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped4D.NoLongerNeeded();
                            stop3 = false;
                            stop4 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop5D) < 20 && !Exists(World.GetClosestPed(Passenger8D, 1.0f)))
                    {
                        // Stop 5 spawns the stop 6 rider at Passenger8D and places the stop 6
                        // sign.
                        Ped passenger5D = World.CreatePed(Passenger8D);
                        passenger5D.Heading = 307.2500f;
                        Blip p_blip5D = passenger5D.AttachBlip();
                        p_blip5D.Name = "Passenger";
                        p_blip5D.RouteActive = true;
                        sign6 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop6D);
                        sign6.Heading = 315.5191f;

                        // These two lookups find the pair that stop 4 spawned, and the test below
                        // requires both of them.
                        Ped c_ped5D = World.GetClosestPed(Passenger6D, 1.0f);
                        Ped c_ped6D = World.GetClosestPed(Passenger7D, 1.0f);
                        Vehicle c_veh5D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped5D) && c_ped5D != null && Exists(c_ped6D) && c_ped6D != null && Exists(c_veh5D) && c_veh5D != null)
                        {
                            if (Exists(c_veh5D) && c_veh5D != null)
                            {
                                c_ped5D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped5D.BlockPermanentEvents = true;
                            c_ped5D.Task.ClearAll();
                            c_ped5D.Task.AlwaysKeepTask = true;
                            c_ped5D.Task.EnterVehicle(c_veh5D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped6D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped6D.BlockPermanentEvents = true;
                            c_ped6D.Task.ClearAll();
                            c_ped6D.Task.AlwaysKeepTask = true;
                            c_ped6D.Task.EnterVehicle(c_veh5D, VehicleSeat.RightRear);
                            // Second fare for the second rider.
                            Player.Money += BusFare;
                            c_ped5D.NoLongerNeeded();
                            c_ped6D.NoLongerNeeded();
                            stop4 = false;
                            stop5 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop6D) < 20 && !Exists(World.GetClosestPed(Passenger9D, 1.0f)))
                    {
                        // Stop 6 spawns the stop 7 pair at Passenger9D and Passenger10D and places
                        // the stop 7 sign.
                        Ped passenger6D = World.CreatePed(Passenger9D);
                        passenger6D.Heading = 296.7400f;
                        Blip p_blip6D = passenger6D.AttachBlip();
                        p_blip6D.Name = "Passenger";
                        p_blip6D.RouteActive = true;
                        Ped passenger7D = World.CreatePed(Passenger10D);
                        passenger7D.Heading = 294.14f;
                        Blip p_blip7D = passenger7D.AttachBlip();
                        p_blip7D.Name = "Passenger";
                        sign7 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop7D);
                        sign7.Heading = 315.0312f;

                        // The single stop 6 rider is the ped that stop 5 spawned at Passenger8D.
                        Ped c_ped6D = World.GetClosestPed(Passenger8D, 1.0f);
                        Vehicle c_veh6D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped6D) && c_ped6D != null && Exists(c_veh6D) && c_veh6D != null)
                        {
                            if (Exists(c_veh6D) && c_veh6D != null)
                            {
                                c_ped6D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped6D.BlockPermanentEvents = true;
                            c_ped6D.Task.ClearAll();
                            c_ped6D.Task.AlwaysKeepTask = true;
                            // AnyPassengerSeat here, so the game chooses the seat for this lone
                            // rider.
                            c_ped6D.Task.EnterVehicle(c_veh6D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped6D.NoLongerNeeded();
                            stop5 = false;
                            stop6 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop7D) < 20 && !Exists(World.GetClosestPed(Passenger11D, 1.0f)))
                    {
                        // Stop 7 spawns the stop 8 rider at Passenger11D and places the stop 8
                        // sign.
                        Ped passenger7D = World.CreatePed(Passenger11D);
                        passenger7D.Heading = 325.2200f;
                        Blip p_blip7D = passenger7D.AttachBlip();
                        p_blip7D.Name = "Passenger";
                        p_blip7D.RouteActive = true;
                        sign8 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop8D);
                        sign8.Heading = 4.528833f;

                        // The pair spawned by stop 6 is looked up, and both must exist before
                        // either boards.
                        Ped c_ped7D = World.GetClosestPed(Passenger9D, 1.0f);
                        Ped c_ped8D = World.GetClosestPed(Passenger10D, 1.0f);
                        Vehicle c_veh7D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped7D) && c_ped7D != null && Exists(c_ped8D) && c_ped8D != null && Exists(c_veh7D) && c_veh7D != null)
                        {
                            if (Exists(c_veh7D) && c_veh7D != null)
                            {
                                c_ped7D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped7D.BlockPermanentEvents = true;
                            c_ped7D.Task.ClearAll();
                            c_ped7D.Task.AlwaysKeepTask = true;
                            c_ped7D.Task.EnterVehicle(c_veh7D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped8D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped8D.BlockPermanentEvents = true;
                            c_ped8D.Task.ClearAll();
                            c_ped8D.Task.AlwaysKeepTask = true;
                            c_ped8D.Task.EnterVehicle(c_veh7D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped7D.NoLongerNeeded();
                            c_ped8D.NoLongerNeeded();
                            stop6 = false;
                            stop7 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop8D) < 20 && !Exists(World.GetClosestPed(Passenger12D, 1.0f)))
                    {
                        // Stop 8 spawns the stop 9 rider at Passenger12D and places the stop 9
                        // sign.
                        Ped passenger8D = World.CreatePed(Passenger12D);
                        passenger8D.Heading = 252.4100f;
                        Blip p_blip8D = passenger8D.AttachBlip();
                        p_blip8D.Name = "Passenger";
                        p_blip8D.RouteActive = true;
                        sign9 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop9D);
                        sign9.Heading = 268.1584f;

                        // This finds the rider that stop 7 left at Passenger11D.
                        Ped c_ped8D = World.GetClosestPed(Passenger11D, 1.0f);
                        Vehicle c_veh8D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped8D) && c_ped8D != null && Exists(c_veh8D) && c_veh8D != null)
                        {
                            if (Exists(c_veh8D) && c_veh8D != null)
                            {
                                c_ped8D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped8D.BlockPermanentEvents = true;
                            c_ped8D.Task.ClearAll();
                            c_ped8D.Task.AlwaysKeepTask = true;
                            c_ped8D.Task.EnterVehicle(c_veh8D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped8D.NoLongerNeeded();
                            stop7 = false;
                            stop8 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop9D) < 20 && !Exists(World.GetClosestPed(Passenger13D, 1.0f)))
                    {
                        // Stop 9 spawns the stop 10 pair at Passenger13D and Passenger14D and
                        // places the stop 10 sign.
                        Ped passenger9D = World.CreatePed(Passenger13D);
                        passenger9D.Heading = 171.5200f;
                        Blip p_blip9D = passenger9D.AttachBlip();
                        p_blip9D.Name = "Passenger";
                        p_blip9D.RouteActive = true;
                        Ped passenger10D = World.CreatePed(Passenger14D);
                        passenger10D.Heading = 124.20f;
                        Blip p_blip10D = passenger10D.AttachBlip();
                        p_blip10D.Name = "Passenger";
                        sign10 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop10D);
                        sign10.Heading = 188.6421f;

                        // This finds the rider that stop 8 left at Passenger12D.
                        Ped c_ped9D = World.GetClosestPed(Passenger12D, 1.0f);
                        Vehicle c_veh9D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped9D) && c_ped9D != null && Exists(c_veh9D) && c_veh9D != null)
                        {
                            if (Exists(c_veh9D) && c_veh9D != null)
                            {
                                c_ped9D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped9D.BlockPermanentEvents = true;
                            c_ped9D.Task.ClearAll();
                            c_ped9D.Task.AlwaysKeepTask = true;
                            c_ped9D.Task.EnterVehicle(c_veh9D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped9D.NoLongerNeeded();
                            stop8 = false;
                            stop9 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop10D) < 20 && !Exists(World.GetClosestPed(Passenger15D, 1.0f)))
                    {
                        // Stop 10 spawns the stop 11 rider at Passenger15D and places the stop 11
                        // sign.
                        Ped passenger10D = World.CreatePed(Passenger15D);
                        passenger10D.Heading = 331.9300f;
                        Blip p_blip10D = passenger10D.AttachBlip();
                        p_blip10D.Name = "Passenger";
                        p_blip10D.RouteActive = true;
                        sign11 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop11D);
                        sign11.Heading = 358.8278f;

                        // The pair spawned by stop 9 is looked up, and the test below needs both
                        // of them.
                        Ped c_ped10D = World.GetClosestPed(Passenger13D, 1.0f);
                        Ped c_ped11D = World.GetClosestPed(Passenger14D, 1.0f);
                        Vehicle c_veh10D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped10D) && c_ped10D != null && Exists(c_ped11D) && c_ped11D != null && Exists(c_veh10D) && c_veh10D != null)
                        {
                            if (Exists(c_veh10D) && c_veh10D != null)
                            {
                                c_ped10D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped10D.BlockPermanentEvents = true;
                            c_ped10D.Task.ClearAll();
                            c_ped10D.Task.AlwaysKeepTask = true;
                            c_ped10D.Task.EnterVehicle(c_veh10D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped11D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped11D.BlockPermanentEvents = true;
                            c_ped11D.Task.ClearAll();
                            c_ped11D.Task.AlwaysKeepTask = true;
                            c_ped11D.Task.EnterVehicle(c_veh10D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped10D.NoLongerNeeded();
                            c_ped11D.NoLongerNeeded();
                            stop9 = false;
                            stop10 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop11D) < 20 && !Exists(World.GetClosestPed(Passenger16D, 1.0f)))
                    {
                        // Stop 11 spawns the stop 12 pair at Passenger16D and Passenger17D and
                        // places the stop 12 sign.
                        Ped passenger11D = World.CreatePed(Passenger16D);
                        passenger11D.Heading = 339.8400f;
                        Blip p_blip11D = passenger11D.AttachBlip();
                        p_blip11D.Name = "Passenger";
                        p_blip11D.RouteActive = true;
                        Ped passenger12D = World.CreatePed(Passenger17D);
                        passenger12D.Heading = 271.0100f;
                        Blip p_blip12D = passenger12D.AttachBlip();
                        p_blip12D.Name = "Passenger";
                        sign12 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop12D);
                        sign12.Heading = 1.32651f;

                        // This finds the rider that stop 10 left at Passenger15D.
                        Ped c_ped11D = World.GetClosestPed(Passenger15D, 1.0f);
                        Vehicle c_veh11D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped11D) && c_ped11D != null && Exists(c_veh11D) && c_veh11D != null)
                        {
                            if (Exists(c_veh11D) && c_veh11D != null)
                            {
                                c_ped11D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped11D.BlockPermanentEvents = true;
                            c_ped11D.Task.ClearAll();
                            c_ped11D.Task.AlwaysKeepTask = true;
                            c_ped11D.Task.EnterVehicle(c_veh11D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped11D.NoLongerNeeded();
                            stop10 = false;
                            stop11 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop12D) < 20 && !Exists(World.GetClosestPed(Passenger18D, 1.0f)))
                    {
                        // Stop 12 spawns the stop 13 pair at Passenger18D and Passenger19D. This
                        // branch creates no sign object and so sets no sign field.
                        Ped passenger12D = World.CreatePed(Passenger18D);
                        passenger12D.Heading = 228.5879f;
                        Blip p_blip12D = passenger12D.AttachBlip();
                        p_blip12D.Name = "Passenger";
                        p_blip12D.RouteActive = true;
                        Ped passenger13D = World.CreatePed(Passenger19D);
                        passenger13D.Heading = 182.0306f;
                        Blip p_blip13D = passenger13D.AttachBlip();
                        p_blip13D.Name = "Passenger";

                        // The stop 12 pair is the one spawned by stop 11, and both are required.
                        Ped c_ped12D = World.GetClosestPed(Passenger16D, 1.0f);
                        Ped c_ped13D = World.GetClosestPed(Passenger17D, 1.0f);
                        Vehicle c_veh12D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped12D) && c_ped12D != null && Exists(c_ped13D) && c_ped13D != null && Exists(c_veh12D) && c_veh12D != null)
                        {
                            if (Exists(c_veh12D) && c_veh12D != null)
                            {
                                c_ped12D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped12D.BlockPermanentEvents = true;
                            c_ped12D.Task.ClearAll();
                            c_ped12D.Task.AlwaysKeepTask = true;
                            c_ped12D.Task.EnterVehicle(c_veh12D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped13D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped13D.BlockPermanentEvents = true;
                            c_ped13D.Task.ClearAll();
                            c_ped13D.Task.AlwaysKeepTask = true;
                            c_ped13D.Task.EnterVehicle(c_veh12D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped12D.NoLongerNeeded();
                            c_ped13D.NoLongerNeeded();
                            stop11 = false;
                            stop12 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop13D) < 15 && !Exists(World.GetClosestPed(Passenger20D, 1.0f)))
                    {
                        // From this stop the trigger radius is 15 instead of 20. A player 17 m
                        // from BusStop13D does not match this branch and falls through to the
                        // later tests. Stops 14, 15, 17 and 18 use 15 as well, while stops 16, 19
                        // and 20 go back to 20. Stop 13 spawns the stop 14 rider at Passenger20D
                        // and places no sign.
                        Ped passenger13D = World.CreatePed(Passenger20D);
                        passenger13D.Heading = 199.2381f;
                        Blip p_blip13D = passenger13D.AttachBlip();
                        p_blip13D.Name = "Passenger";
                        p_blip13D.RouteActive = true;
  
                        // These lookups find the pair that stop 12 spawned, and the test below
                        // needs both of them.
                        Ped c_ped13D = World.GetClosestPed(Passenger18D, 1.0f);
                        Ped c_ped14D = World.GetClosestPed(Passenger19D, 1.0f);
                        Vehicle c_veh13D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped13D) && c_ped13D != null && Exists(c_ped14D) && c_ped14D != null && Exists(c_veh13D) && c_veh13D != null)
                        {
                            if (Exists(c_veh13D) && c_veh13D != null)
                            {
                                c_ped13D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped13D.BlockPermanentEvents = true;
                            c_ped13D.Task.ClearAll();
                            c_ped13D.Task.AlwaysKeepTask = true;
                            c_ped13D.Task.EnterVehicle(c_veh13D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped14D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped14D.BlockPermanentEvents = true;
                            c_ped14D.Task.ClearAll();
                            c_ped14D.Task.AlwaysKeepTask = true;
                            c_ped14D.Task.EnterVehicle(c_veh13D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped13D.NoLongerNeeded();
                            c_ped14D.NoLongerNeeded();
                            stop12 = false;
                            stop13 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop14D) < 15 && !Exists(World.GetClosestPed(Passenger21D, 1.0f)))
                    {
                        // Stop 14 spawns the stop 15 pair at Passenger21D, which gets the route,
                        // and Passenger22D, and places no sign.
                        Ped passenger14D = World.CreatePed(Passenger21D);
                        passenger14D.Heading = 279.8739f;
                        Blip p_blip14D = passenger14D.AttachBlip();
                        p_blip14D.Name = "Passenger";
                        p_blip14D.RouteActive = true;
                        Ped passenger15D = World.CreatePed(Passenger22D);
                        passenger15D.Heading = 279.8739f;
                        Blip p_blip15D = passenger15D.AttachBlip();
                        p_blip15D.Name = "Passenger";


                        // This finds the rider that stop 13 left at Passenger20D.
                        Ped c_ped15D = World.GetClosestPed(Passenger20D, 1.0f);
                        Vehicle c_veh15D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped15D) && c_ped15D != null && Exists(c_veh15D) && c_veh15D != null)
                        {
                            if (Exists(c_veh15D) && c_veh15D != null)
                            {
                                c_ped15D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped15D.BlockPermanentEvents = true;
                            c_ped15D.Task.ClearAll();
                            c_ped15D.Task.AlwaysKeepTask = true;
                            c_ped15D.Task.EnterVehicle(c_veh15D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped15D.NoLongerNeeded();
                            stop13 = false;
                            stop14 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop15D) < 15 && !Exists(World.GetClosestPed(Passenger23D, 1.0f)))
                    {
                        // Stop 15 spawns the stop 16 rider at Passenger23D and places the sign at
                        // BusStop16D.
                        Ped passenger15D = World.CreatePed(Passenger23D);
                        passenger15D.Heading = 322.03f;
                        Blip p_blip15D = passenger15D.AttachBlip();
                        p_blip15D.Name = "Passenger";
                        p_blip15D.RouteActive = true;
                        sign16 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop16D);
                        sign16.Heading = 10.86612f;

                        // The pair spawned by stop 14 is looked up, and both must be present.
                        Ped c_ped16D = World.GetClosestPed(Passenger21D, 1.0f);
                        Ped c_ped17D = World.GetClosestPed(Passenger22D, 1.0f);
                        Vehicle c_veh16D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped16D) && c_ped16D != null && Exists(c_ped17D) && c_ped17D != null && Exists(c_veh16D) && c_veh16D != null)
                        {
                            if (Exists(c_veh16D) && c_veh16D != null)
                            {
                                c_ped16D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped16D.BlockPermanentEvents = true;
                            c_ped16D.Task.ClearAll();
                            c_ped16D.Task.AlwaysKeepTask = true;
                            c_ped16D.Task.EnterVehicle(c_veh16D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped17D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped17D.BlockPermanentEvents = true;
                            c_ped17D.Task.ClearAll();
                            c_ped17D.Task.AlwaysKeepTask = true;
                            c_ped17D.Task.EnterVehicle(c_veh16D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped16D.NoLongerNeeded();
                            c_ped17D.NoLongerNeeded();
                            stop14 = false;
                            stop15 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop16D) < 20 && !Exists(World.GetClosestPed(Passenger24D, 1.0f)))
                    {
                        // Stop 16 tests with the 20 radius again. It spawns the stop 17 rider at
                        // Passenger24D and places no sign.
                        Ped passenger16D = World.CreatePed(Passenger24D);
                        passenger16D.Heading = 5.121804f;
                        Blip p_blip16D = passenger16D.AttachBlip();
                        p_blip16D.Name = "Passenger";
                        p_blip16D.RouteActive = true;

                        // This finds the rider that stop 15 left at Passenger23D.
                        Ped c_ped18D = World.GetClosestPed(Passenger23D, 1.0f);
                        Vehicle c_veh17D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped18D) && c_ped18D != null && Exists(c_veh17D) && c_veh17D != null)
                        {
                            if (Exists(c_veh17D) && c_veh17D != null)
                            {
                                c_ped18D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped18D.BlockPermanentEvents = true;
                            c_ped18D.Task.ClearAll();
                            c_ped18D.Task.AlwaysKeepTask = true;
                            c_ped18D.Task.EnterVehicle(c_veh17D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped18D.NoLongerNeeded();
                            stop15 = false;
                            stop16 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop17D) < 15 && !Exists(World.GetClosestPed(Passenger25D, 1.0f)))
                    {
                        // Stop 17 spawns the stop 18 pair at Passenger25D and Passenger26D and
                        // places no sign.
                        Ped passenger17D = World.CreatePed(Passenger25D);
                        passenger17D.Heading = 84.90347f;
                        Blip p_blip17D = passenger17D.AttachBlip();
                        p_blip17D.Name = "Passenger";
                        p_blip17D.RouteActive = true;
                        Ped passenger18D = World.CreatePed(Passenger26D);
                        passenger18D.Heading = 70.36213f;
                        Blip p_blip18D = passenger18D.AttachBlip();
                        p_blip18D.Name = "Passenger";

                        // This finds the rider that stop 16 left at Passenger24D.
                        Ped c_ped19D = World.GetClosestPed(Passenger24D, 1.0f);
                        Vehicle c_veh18D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped19D) && c_ped19D != null && Exists(c_veh18D) && c_veh18D != null)
                        {
                            if (Exists(c_veh18D) && c_veh18D != null)
                            {
                                c_ped19D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped19D.BlockPermanentEvents = true;
                            c_ped19D.Task.ClearAll();
                            c_ped19D.Task.AlwaysKeepTask = true;
                            c_ped19D.Task.EnterVehicle(c_veh18D, VehicleSeat.LeftRear);
                            Player.Money += BusFare;
                            c_ped19D.NoLongerNeeded();
                            stop16 = false;
                            stop17 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop18D) < 15 && !Exists(World.GetClosestPed(Passenger27D, 1.0f)))
                    {
                        // Stop 18 spawns the stop 19 rider at Passenger27D and places the stop 19
                        // sign.
                        Ped passenger18D = World.CreatePed(Passenger27D);
                        passenger18D.Heading = 164.57f;
                        Blip p_blip18D = passenger18D.AttachBlip();
                        p_blip18D.Name = "Passenger";
                        p_blip18D.RouteActive = true;
                        sign19 = World.CreateObject(new Model("BM_BUSSTOP_SIGN_5"), BusStop19D);
                        sign19.Heading = 188.112f;

                        // The pair spawned by stop 17 is looked up, and both are required.
                        Ped c_ped20D = World.GetClosestPed(Passenger25D, 1.0f);
                        Ped c_ped21D = World.GetClosestPed(Passenger26D, 1.0f);
                        Vehicle c_veh19D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped20D) && c_ped20D != null && Exists(c_ped21D) && c_ped21D != null && Exists(c_veh19D) && c_veh19D != null)
                        {
                            if (Exists(c_veh19D) && c_veh19D != null)
                            {
                                c_ped20D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped20D.BlockPermanentEvents = true;
                            c_ped20D.Task.ClearAll();
                            c_ped20D.Task.AlwaysKeepTask = true;
                            c_ped20D.Task.EnterVehicle(c_veh19D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped21D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            c_ped21D.BlockPermanentEvents = true;
                            c_ped21D.Task.ClearAll();
                            c_ped21D.Task.AlwaysKeepTask = true;
                            c_ped21D.Task.EnterVehicle(c_veh19D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped20D.NoLongerNeeded();
                            c_ped21D.NoLongerNeeded();
                            stop17 = false;
                            stop18 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop19D) < 20 && !Exists(World.GetClosestPed(Passenger28D, 1.0f)))
                    {
                        // Stop 19 spawns the last rider at Passenger28D and places the stop 20
                        // sign.
                        Ped passenger19D = World.CreatePed(Passenger28D);
                        passenger19D.Heading = 69.29f;
                        Blip p_blip19D = passenger19D.AttachBlip();
                        p_blip19D.Name = "Passenger";
                        p_blip19D.RouteActive = true;
                        sign20 = World.CreateObject(new Model("BM_busstop_SIGN_5"), BusStop20D);
                        sign20.Heading = 95.41188f;

                        // This finds the rider that stop 18 left at Passenger27D.
                        Ped c_ped22D = World.GetClosestPed(Passenger27D, 1.0f);
                        Vehicle c_veh20D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped22D) && c_ped22D != null && Exists(c_veh20D) && c_veh20D != null)
                        {
                            if (Exists(c_veh20D) && c_veh20D != null)
                            {
                                c_ped22D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped22D.BlockPermanentEvents = true;
                            c_ped22D.Task.ClearAll();
                            c_ped22D.Task.AlwaysKeepTask = true;
                            c_ped22D.Task.EnterVehicle(c_veh20D, VehicleSeat.RightRear);
                            Player.Money += BusFare;
                            c_ped22D.NoLongerNeeded();
                            stop18 = false;
                            stop19 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(BusStop20D) < 20 && !Exists(World.GetClosestPed(NewDriver1, 1.0f)))
                    {
                        // Instead of a passenger, stop 20 spawns the driver at NewDriver1, using
                        // PedModelB and the player's relationship group, with a route blip named
                        // NewDriver. The guard of this branch tests NewDriver1, so while a driver
                        // stands there a later press does not spawn a second one.
                        Ped newdriver1D = World.CreatePed(PedModelB, NewDriver1, RelationshipGroup.Player);
                        newdriver1D.Heading = 326.17f;
                        Blip p_blip20D = newdriver1D.AttachBlip();
                        p_blip20D.Name = "NewDriver";
                        p_blip20D.RouteActive = true;

                        // This finds the last rider, the one stop 19 left at Passenger28D.
                        Ped c_ped23D = World.GetClosestPed(Passenger28D, 1.0f);
                        Vehicle c_veh21D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        if (Exists(c_ped23D) && c_ped23D != null && Exists(c_veh21D) && c_veh21D != null)
                        {
                            if (Exists(c_veh21D) && c_veh21D != null)
                            {
                                c_ped23D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            }
                            c_ped23D.BlockPermanentEvents = true;
                            c_ped23D.Task.ClearAll();
                            c_ped23D.Task.AlwaysKeepTask = true;
                            c_ped23D.Task.EnterVehicle(c_veh21D, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;
                            c_ped23D.NoLongerNeeded();
                            stop19 = false;
                            // stop23 is set here and cleared only by the handover branch below.
                            stop23 = true;
                        }
                    }
                    else if (pc_location.DistanceTo2D(NewDriver1) < 15)
                    {
                        // This branch has no ped test in its condition, so any press within 15 m
                        // of NewDriver1 that no earlier test catches lands here. DriveSpeed is
                        // used only by the cruise step.
                        float DriveSpeed = 10.0f;

                        // The driver is found as any ped within 1 m of NewDriver1. It is normally
                        // the one that the stop 20 branch spawned.
                        Ped newdriver1D = World.GetClosestPed(NewDriver1, 1.0f);
                        // This is the vehicle the player is in. It gates the handover and is the
                        // vehicle given to the driver.
                        Vehicle c_veh22D = World.GetClosestVehicle(Player.Character.Position, 0f);

                        // The sequence is built and stored in the DriveTask field before the
                        // existence test, so a press where no driver or vehicle is found still
                        // replaces the field.
                        DriveTask = new TaskSequence();

                        // The steps run in order: a 5000 ms wait, then entering the driver's seat,
                        // then cruising. The player's exit, ordered in this same press, starts
                        // during the wait, before the driver tries to enter.
                        DriveTask.AddTask.Wait(5000);
                        DriveTask.AddTask.EnterVehicle(c_veh22D, VehicleSeat.Driver);
                        // The cruise uses the vehicle the player was in, at DriveSpeed, with true
                        // as its third argument.
                        DriveTask.AddTask.CruiseWithVehicle(c_veh22D, DriveSpeed, true);

                        // The handover happens only if both the driver and the vehicle are found.
                        // Otherwise nothing below runs and the route stays active, so a later
                        // press can try again.
                        if (Exists(newdriver1D) && newdriver1D != null && Exists(c_veh22D) && c_veh22D != null)
                        {
                            // As with the riders, respect is set before events are blocked and the
                            // task is changed.
                            newdriver1D.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);

                            newdriver1D.BlockPermanentEvents = true;
                            newdriver1D.Task.ClearAll();
                            newdriver1D.Task.AlwaysKeepTask = true;
                            // ClearAll and AlwaysKeepTask come first, so the sequence replaces any
                            // current task and keeps running after the driver is released below.
                            newdriver1D.Task.PerformSequence(DriveTask);
                            // The player is told to leave only after the driver's sequence has
                            // been given.
                            Player.Character.LeaveVehicle();
                            // Wages are paid once, at the handover, separately from the fares
                            // added per rider along the route.
                            Player.Money += Wages;
                            // Released like the riders, and the driving sequence keeps running
                            // because AlwaysKeepTask is set.
                            newdriver1D.NoLongerNeeded();
                            // With Route_D false, the App_On && Route_D test fails on every later
                            // press, so route D ends here. Route_On is cleared at the same time.
                            Route_D = false;
                            Route_On = false;
                            // Clearing stop23 leaves none of the route D stop flags set by this
                            // handler.
                            stop23 = false;
                        }
                    }
                }
            }
        }
    }
}
