/*
 * Handles the boarding key for bus route C. Each press, while the app and route C are on, checks
 * the player's position against the route's stops and serves the first one that matches. Serving a
 * stop spawns the riders who will wait at the next stop. It then finds the riders already standing
 * at this stop's spawn points, tasks them to board the vehicle at the player's position, pays one
 * fare per rider and moves the stop flags forward. Between presses the handoff runs only through
 * world positions: a rider spawned on one press is found on a later press by a 1-unit search
 * around its spawn point. The last stop spawns a relief driver, and a press at the end of the line
 * hands the bus to that driver, pays wages and switches the route off.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using GTA;
using GTA.Native;
namespace Quaveria
{
    public partial class BusMod : GTA.Script
    {
        #region Begin KeyDown
        /// <summary>
        /// Runs on every key press, and all of its work sits inside the EnterBus branch, so other
        /// keys fall straight through. Stops are tested in order from 1 to 21. The end-of-line
        /// reset is tried only when no stop branch matched, so a press near a stop whose next
        /// riders already wait drops past that stop to the later checks.
        /// </summary>
        void BusStop1C_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // EnterBus is a field, not a fixed key, so the boarding key is whatever that field
            // holds when the press arrives.
            if (e.Key == EnterBus)
            {
                // The position is read once here and reused for every distance test in the chain
                // below.
                Vector3 posn = Player.Character.Position;
                // Both flags must be true. Clearing Route_C at the end of the line is what stops
                // later presses from running the chain again.
                if (App_On == true && Route_C == true)
                {
                    #region Board Stop1
                    // The stops form an else-if chain on a 15-unit 2D radius. Only the first stop
                    // in this order whose radius holds the player, and whose next rider is not
                    // already waiting, is handled per press, so two stops placed closer than 30
                    // units apart would let the earlier one shadow the later one until it is
                    // served.
                    if (posn.DistanceTo2D(BusStop1C) < 15 && !Exists(World.GetClosestPed(Passenger3C, 1)))
                    {
                        // The rider for stop 2 is created at the Passenger3C spawn point, and its
                        // handle is dropped when this block ends. The stop 2 branch finds it again
                        // only by searching 1 unit around Passenger3C. If it moves off that spot
                        // it will not be picked up, and the spawn guard above would then let a
                        // second one appear.
                        Ped PedInst = World.CreatePed(Passenger3C);
                        // Sets which way the new rider faces at its spawn point. The later lookup
                        // uses position only, so the heading does not affect it.
                        PedInst.Heading = 61.89503f;
                        // The blip marks the waiting rider on the map. RouteActive turns on a GPS
                        // route to it, which leads the player toward the next stop.
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        // Looks up the two riders expected at stop 1 by their spawn points with a
                        // 1-unit radius. Either lookup can come back empty if the ped is missing
                        // or has moved.
                        Ped Ped1Clone = World.GetClosestPed(Passenger1C, 1);
                        Ped Ped2Clone = World.GetClosestPed(Passenger2C, 1);
                        //bus instance
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // All three must exist before anyone boards or any fare is paid. If one is
                        // missing, the next stop's rider above has still been spawned, but no fare
                        // is paid and the flags stay as they were. A repeat press here then fails
                        // the spawn guard and drops through the chain, so this stop cannot be
                        // served again while that new rider stands on its spot.
                        if (Exists(Ped1Clone) && Ped1Clone != null && Exists(Ped2Clone) && Ped2Clone != null && Exists(Closest) && Closest != null)
                        {
                            // Respect toward the player group, blocking ambient events and
                            // clearing old tasks all come before the enter task. This way the
                            // rider goes for the bus instead of reacting to the world, and
                            // AlwaysKeepTask holds the rider to that enter task.
                            Ped1Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped1Clone.BlockPermanentEvents = true;
                            Ped1Clone.Task.ClearAll();
                            Ped1Clone.Task.AlwaysKeepTask = true;
                            Ped1Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            // One BusFare is paid per boarded rider, right after that rider's task
                            // is given. With two riders this press adds 2 × BusFare to the
                            // player's money.
                            Player.Money += BusFare;

                            Ped2Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped2Clone.BlockPermanentEvents = true;
                            Ped2Clone.Task.ClearAll();
                            Ped2Clone.Task.AlwaysKeepTask = true;
                            // The first rider asks for AnyPassengerSeat and the second for
                            // LeftRear, so the pair is sent with different seat arguments.
                            Ped2Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            // Both peds are released only after their tasks are set. After this
                            // the script keeps no handle to them.
                            Ped1Clone.NoLongerNeeded();
                            Ped2Clone.NoLongerNeeded();

                            // The stop flags move one step: station is cleared and stop1 is set.
                            // This handler only writes these flags; the stop to serve is chosen by
                            // position alone.
                            station = false;
                            stop1 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop2
                    if (posn.DistanceTo2D(BusStop2C) < 15 && !Exists(World.GetClosestPed(Passenger4C, 1)))
                    {
                        // Stop 2 spawns two riders for stop 3, at Passenger4C and Passenger5C. The
                        // guard above tests only the first spawn point, so a ped standing at
                        // Passenger5C does not prevent the spawn.
                        Ped PedInst = World.CreatePed(Passenger4C);
                        PedInst.Heading = 137.2217f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        // The second rider's blip is named but has no RouteActive, so each stop
                        // sets only one GPS route.
                        Ped PedInst2 = World.CreatePed(Passenger5C);
                        PedInst2.Heading = 155.8723f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped3Clone = World.GetClosestPed(Passenger3C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Only the single rider that stop 1 spawned at Passenger3C waits here, so
                        // one fare is paid.
                        if (Exists(Ped3Clone) && Ped3Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped3Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped3Clone.BlockPermanentEvents = true;
                            Ped3Clone.Task.ClearAll();
                            Ped3Clone.Task.AlwaysKeepTask = true;
                            // A lone rider at this stop is sent to RightRear.
                            Ped3Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped3Clone.NoLongerNeeded();

                            // stop1 is cleared and stop2 is set. While stops are served in order,
                            // each branch clears the previous flag as it sets its own.
                            stop1 = false;
                            stop2 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop3
                    if (posn.DistanceTo2D(BusStop3C) < 15 && !Exists(World.GetClosestPed(Passenger6C, 1)))
                    {
                        // Stop 3 spawns a single rider at Passenger6C for stop 4. It then boards
                        // the pair that stop 2 left at Passenger4C and Passenger5C.
                        Ped PedInst = World.CreatePed(Passenger6C);
                        PedInst.Heading = 259.0167f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped4Clone = World.GetClosestPed(Passenger4C, 1);
                        Ped Ped5Clone = World.GetClosestPed(Passenger5C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Both riders from stop 2 and the vehicle must be found. If only one of
                        // the pair is found, neither boards and no fare is paid.
                        if (Exists(Ped4Clone) && Ped4Clone != null && Exists(Ped5Clone) && Ped5Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped4Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped4Clone.BlockPermanentEvents = true;
                            Ped4Clone.Task.ClearAll();
                            Ped4Clone.Task.AlwaysKeepTask = true;
                            // The first of the pair asks for any passenger seat, and the second,
                            // below, for LeftRear.
                            Ped4Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped5Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped5Clone.BlockPermanentEvents = true;
                            Ped5Clone.Task.ClearAll();
                            Ped5Clone.Task.AlwaysKeepTask = true;
                            Ped5Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped4Clone.NoLongerNeeded();
                            Ped5Clone.NoLongerNeeded();

                            // Moves the flags from stop2 to stop3.
                            stop2 = false;
                            stop3 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop4
                    if (posn.DistanceTo2D(BusStop4C) < 15 && !Exists(World.GetClosestPed(Passenger7C, 1)))
                    {
                        // Stop 4 spawns one rider at Passenger7C for stop 5 and boards the lone
                        // rider from stop 3.
                        Ped PedInst = World.CreatePed(Passenger7C);
                        PedInst.Heading = 220.4539f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped6Clone = World.GetClosestPed(Passenger6C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The rider from Passenger6C and the vehicle must both exist. Otherwise
                        // the press only spawns the stop 5 rider.
                        if (Exists(Ped6Clone) && Ped6Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped6Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped6Clone.BlockPermanentEvents = true;
                            Ped6Clone.Task.ClearAll();
                            Ped6Clone.Task.AlwaysKeepTask = true;
                            Ped6Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped6Clone.NoLongerNeeded();

                            // Moves the flags from stop3 to stop4.
                            stop3 = false;
                            stop4 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop5
                    if (posn.DistanceTo2D(BusStop5C) < 15 && !Exists(World.GetClosestPed(Passenger8C, 1)))
                    {
                        // Stop 5 spawns the two riders for stop 6, at Passenger8C and Passenger9C.
                        // Stop 6 later needs both of them to still be on their spots.
                        Ped PedInst = World.CreatePed(Passenger8C);
                        PedInst.Heading = 138.8355f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger9C);
                        PedInst2.Heading = 103.0067f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped7Clone = World.GetClosestPed(Passenger7C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Only the lone rider at Passenger7C boards here; the two just spawned
                        // wait for stop 6.
                        if (Exists(Ped7Clone) && Ped7Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped7Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped7Clone.BlockPermanentEvents = true;
                            Ped7Clone.Task.ClearAll();
                            Ped7Clone.Task.AlwaysKeepTask = true;
                            // This lone rider is sent to LeftRear, while the lone riders of stops
                            // 2 and 4 went to RightRear.
                            Ped7Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped7Clone.NoLongerNeeded();

                            // Moves the flags from stop4 to stop5.
                            stop4 = false;
                            stop5 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop6
                    if (posn.DistanceTo2D(BusStop6C) < 15 && !Exists(World.GetClosestPed(Passenger10C, 1)))
                    {
                        // Stop 6 spawns two riders for stop 7, at Passenger10C and Passenger11C.
                        Ped PedInst = World.CreatePed(Passenger10C);
                        PedInst.Heading = 325.9514f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger11C);
                        PedInst2.Heading = 282.2618f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped8Clone = World.GetClosestPed(Passenger8C, 1);
                        Ped Ped9Clone = World.GetClosestPed(Passenger9C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Both riders spawned at stop 5 must still be within 1 unit of their spawn
                        // points. The pair pays 2 × BusFare.
                        if (Exists(Ped8Clone) && Ped8Clone != null && Exists(Ped9Clone) && Ped9Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped8Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped8Clone.BlockPermanentEvents = true;
                            Ped8Clone.Task.ClearAll();
                            Ped8Clone.Task.AlwaysKeepTask = true;
                            Ped8Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped9Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped9Clone.BlockPermanentEvents = true;
                            Ped9Clone.Task.ClearAll();
                            Ped9Clone.Task.AlwaysKeepTask = true;
                            Ped9Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            // TempText is set here and cleared when stop 8 is served. It is set
                            // again at stop 17 and cleared at stop 19.
                            TempText = true;

                            Ped8Clone.NoLongerNeeded();
                            Ped9Clone.NoLongerNeeded();

                            // Moves the flags from stop5 to stop6.
                            stop5 = false;
                            stop6 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop7
                    if (posn.DistanceTo2D(BusStop7C) < 15 && !Exists(World.GetClosestPed(Passenger12C, 1)))
                    {
                        // Stop 7 spawns one rider at Passenger12C for stop 8.
                        Ped PedInst = World.CreatePed(Passenger12C);
                        PedInst.Heading = 160.4399f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped10Clone = World.GetClosestPed(Passenger10C, 1);
                        Ped Ped11Clone = World.GetClosestPed(Passenger11C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Boards the pair from stop 6 only if both are found along with the
                        // vehicle.
                        if (Exists(Ped10Clone) && Ped10Clone != null && Exists(Ped11Clone) && Ped11Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped10Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped10Clone.BlockPermanentEvents = true;
                            Ped10Clone.Task.ClearAll();
                            Ped10Clone.Task.AlwaysKeepTask = true;
                            Ped10Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped11Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped11Clone.BlockPermanentEvents = true;
                            Ped11Clone.Task.ClearAll();
                            Ped11Clone.Task.AlwaysKeepTask = true;
                            Ped11Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped10Clone.NoLongerNeeded();
                            Ped11Clone.NoLongerNeeded();

                            // Moves the flags from stop6 to stop7.
                            stop6 = false;
                            stop7 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop8
                    if (posn.DistanceTo2D(BusStop8C) < 15 && !Exists(World.GetClosestPed(Passenger13C, 1)))
                    {
                        // Stop 8 spawns one rider at Passenger13C for stop 9.
                        Ped PedInst = World.CreatePed(Passenger13C);
                        PedInst.Heading = 132.8339f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped12Clone = World.GetClosestPed(Passenger12C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The single rider from stop 7 must still be within 1 unit of
                        // Passenger12C.
                        if (Exists(Ped12Clone) && Ped12Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped12Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped12Clone.BlockPermanentEvents = true;
                            Ped12Clone.Task.ClearAll();
                            Ped12Clone.Task.AlwaysKeepTask = true;
                            Ped12Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            // Clears the TempText flag that stop 6 raised, in the same step that
                            // boards this rider.
                            TempText = false;

                            Ped12Clone.NoLongerNeeded();

                            // Moves the flags from stop7 to stop8.
                            stop7 = false;
                            stop8 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop9
                    if (posn.DistanceTo2D(BusStop9C) < 15 && !Exists(World.GetClosestPed(Passenger14C, 1)))
                    {
                        // Stop 9 spawns two riders, at Passenger14C and Passenger15C, and gives
                        // both the same heading.
                        Ped PedInst = World.CreatePed(Passenger14C);
                        PedInst.Heading = 151.3709f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger15C);
                        PedInst2.Heading = 151.3709f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped13Clone = World.GetClosestPed(Passenger13C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Only the stop 8 rider at Passenger13C boards here.
                        if (Exists(Ped13Clone) && Ped13Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped13Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped13Clone.BlockPermanentEvents = true;
                            Ped13Clone.Task.ClearAll();
                            Ped13Clone.Task.AlwaysKeepTask = true;
                            Ped13Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped13Clone.NoLongerNeeded();

                            // Moves the flags from stop8 to stop9.
                            stop8 = false;
                            stop9 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop10
                    if (posn.DistanceTo2D(BusStop10C) < 15 && !Exists(World.GetClosestPed(Passenger16C, 1)))
                    {
                        // Stop 10 spawns one rider at Passenger16C for stop 11.
                        Ped PedInst = World.CreatePed(Passenger16C);
                        PedInst.Heading = 135.5858f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped14Clone = World.GetClosestPed(Passenger14C, 1);
                        Ped Ped15Clone = World.GetClosestPed(Passenger15C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Both riders from stop 9 must be found; the first is sent to any
                        // passenger seat and the second to RightRear.
                        if (Exists(Ped14Clone) && Ped14Clone != null && Exists(Ped15Clone) && Ped15Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped14Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped14Clone.BlockPermanentEvents = true;
                            Ped14Clone.Task.ClearAll();
                            Ped14Clone.Task.AlwaysKeepTask = true;
                            Ped14Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped15Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped15Clone.BlockPermanentEvents = true;
                            Ped15Clone.Task.ClearAll();
                            Ped15Clone.Task.AlwaysKeepTask = true;
                            Ped15Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped14Clone.NoLongerNeeded();
                            Ped15Clone.NoLongerNeeded();

                            // Moves the flags from stop9 to stop10.
                            stop9 = false;
                            stop10 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop11
                    if (posn.DistanceTo2D(BusStop11C) < 15 && !Exists(World.GetClosestPed(Passenger17C, 1)))
                    {
                        // Stop 11 spawns two riders for stop 12, at Passenger17C and Passenger18C.
                        Ped PedInst = World.CreatePed(Passenger17C);
                        PedInst.Heading = 146.8103f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger18C);
                        PedInst2.Heading = 84.09157f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped16Clone = World.GetClosestPed(Passenger16C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The lone rider from Passenger16C boards, paying one fare.
                        if (Exists(Ped16Clone) && Ped16Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped16Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped16Clone.BlockPermanentEvents = true;
                            Ped16Clone.Task.ClearAll();
                            Ped16Clone.Task.AlwaysKeepTask = true;
                            Ped16Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped16Clone.NoLongerNeeded();

                            // Moves the flags from stop10 to stop11.
                            stop10 = false;
                            stop11 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop12
                    if (posn.DistanceTo2D(BusStop12C) < 15 && !Exists(World.GetClosestPed(Passenger19C, 1)))
                    {
                        // Stop 12 spawns one rider at Passenger19C for stop 13.
                        Ped PedInst = World.CreatePed(Passenger19C);
                        PedInst.Heading = 44.39684f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped17Clone = World.GetClosestPed(Passenger17C, 1);
                        Ped Ped18Clone = World.GetClosestPed(Passenger18C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The pair from stop 11 boards only if both and the vehicle exist.
                        if (Exists(Ped17Clone) && Ped17Clone != null && Exists(Ped18Clone) && Ped18Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped17Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped17Clone.BlockPermanentEvents = true;
                            Ped17Clone.Task.ClearAll();
                            Ped17Clone.Task.AlwaysKeepTask = true;
                            Ped17Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped18Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped18Clone.BlockPermanentEvents = true;
                            Ped18Clone.Task.ClearAll();
                            Ped18Clone.Task.AlwaysKeepTask = true;
                            Ped18Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped17Clone.NoLongerNeeded();
                            Ped18Clone.NoLongerNeeded();

                            // Moves the flags from stop11 to stop12.
                            stop11 = false;
                            stop12 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop13
                    if (posn.DistanceTo2D(BusStop13C) < 15 && !Exists(World.GetClosestPed(Passenger20C, 1)))
                    {
                        // Stop 13 spawns one rider at Passenger20C for stop 14.
                        Ped PedInst = World.CreatePed(Passenger20C);
                        PedInst.Heading = 291.0166f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped19Clone = World.GetClosestPed(Passenger19C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The single rider from Passenger19C boards here.
                        if (Exists(Ped19Clone) && Ped19Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped19Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped19Clone.BlockPermanentEvents = true;
                            Ped19Clone.Task.ClearAll();
                            Ped19Clone.Task.AlwaysKeepTask = true;
                            Ped19Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped19Clone.NoLongerNeeded();

                            // Moves the flags from stop12 to stop13.
                            stop12 = false;
                            stop13 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop14
                    if (posn.DistanceTo2D(BusStop14C) < 15 && !Exists(World.GetClosestPed(Passenger21C, 1)))
                    {
                        // Stop 14 spawns two riders for stop 15, at Passenger21C and Passenger22C.
                        Ped PedInst = World.CreatePed(Passenger21C);
                        PedInst.Heading = 263.0031f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger22C);
                        PedInst2.Heading = 334.9806f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped20Clone = World.GetClosestPed(Passenger20C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // Only the rider at Passenger20C boards here.
                        if (Exists(Ped20Clone) && Ped20Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped20Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped20Clone.BlockPermanentEvents = true;
                            Ped20Clone.Task.ClearAll();
                            Ped20Clone.Task.AlwaysKeepTask = true;
                            // Unlike the other lone riders, this one is sent to any passenger
                            // seat.
                            Ped20Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped20Clone.NoLongerNeeded();

                            // Moves the flags from stop13 to stop14.
                            stop13 = false;
                            stop14 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop15
                    if (posn.DistanceTo2D(BusStop15C) < 15 && !Exists(World.GetClosestPed(Passenger23C, 1)))
                    {
                        // Stop 15 spawns one rider at Passenger23C for stop 16.
                        Ped PedInst = World.CreatePed(Passenger23C);
                        PedInst.Heading = 313.5709f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped21Clone = World.GetClosestPed(Passenger21C, 1);
                        Ped Ped22Clone = World.GetClosestPed(Passenger22C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The pair from stop 14 must both be found. Here they take the two rear
                        // seats, LeftRear then RightRear, instead of any passenger seat.
                        if (Exists(Ped21Clone) && Ped21Clone != null && Exists(Ped22Clone) && Ped22Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped21Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped21Clone.BlockPermanentEvents = true;
                            Ped21Clone.Task.ClearAll();
                            Ped21Clone.Task.AlwaysKeepTask = true;
                            Ped21Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped22Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped22Clone.BlockPermanentEvents = true;
                            Ped22Clone.Task.ClearAll();
                            Ped22Clone.Task.AlwaysKeepTask = true;
                            Ped22Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped21Clone.NoLongerNeeded();
                            Ped22Clone.NoLongerNeeded();

                            // Moves the flags from stop14 to stop15.
                            stop14 = false;
                            stop15 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop16
                    if (posn.DistanceTo2D(BusStop16C) < 15 && !Exists(World.GetClosestPed(Passenger24C, 1)))
                    {
                        // Stop 16 spawns one rider at Passenger24C for stop 17.
                        Ped PedInst = World.CreatePed(Passenger24C);
                        PedInst.Heading = 67.52441f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped23Clone = World.GetClosestPed(Passenger23C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The rider from Passenger23C boards, sent to any passenger seat.
                        if (Exists(Ped23Clone) && Ped23Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped23Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped23Clone.BlockPermanentEvents = true;
                            Ped23Clone.Task.ClearAll();
                            Ped23Clone.Task.AlwaysKeepTask = true;
                            Ped23Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped23Clone.NoLongerNeeded();

                            // Moves the flags from stop15 to stop16.
                            stop15 = false;
                            stop16 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop17
                    if (posn.DistanceTo2D(BusStop17C) < 15 && !Exists(World.GetClosestPed(Passenger25C, 1)))
                    {
                        // Stop 17 spawns two riders for stop 18, at Passenger25C and Passenger26C.
                        Ped PedInst = World.CreatePed(Passenger25C);
                        PedInst.Heading = 299.1469f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;

                        Ped PedInst2 = World.CreatePed(Passenger26C);
                        PedInst2.Heading = 298.5881f;
                        Blip PedBlip2 = PedInst2.AttachBlip();
                        PedBlip2.Name = "Passenger";
                        //bus instance
                        Ped Ped24Clone = World.GetClosestPed(Passenger24C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The lone rider from Passenger24C boards here.
                        if (Exists(Ped24Clone) && Ped24Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped24Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped24Clone.BlockPermanentEvents = true;
                            Ped24Clone.Task.ClearAll();
                            Ped24Clone.Task.AlwaysKeepTask = true;
                            Ped24Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            // Sets TempText again. It stays set until stop 19 is served.
                            TempText = true;

                            Ped24Clone.NoLongerNeeded();

                            // Moves the flags from stop16 to stop17.
                            stop16 = false;
                            stop17 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop18
                    if (posn.DistanceTo2D(BusStop18C) < 15 && !Exists(World.GetClosestPed(Passenger27C, 1)))
                    {
                        // Stop 18 spawns one rider at Passenger27C for stop 19.
                        Ped PedInst = World.CreatePed(Passenger27C);
                        PedInst.Heading = 218.6717f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped25Clone = World.GetClosestPed(Passenger25C, 1);
                        Ped Ped26Clone = World.GetClosestPed(Passenger26C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The pair from stop 17 must both be found along with the vehicle.
                        if (Exists(Ped25Clone) && Ped25Clone != null && Exists(Ped26Clone) && Ped26Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped25Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped25Clone.BlockPermanentEvents = true;
                            Ped25Clone.Task.ClearAll();
                            Ped25Clone.Task.AlwaysKeepTask = true;
                            Ped25Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            Ped26Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped26Clone.BlockPermanentEvents = true;
                            Ped26Clone.Task.ClearAll();
                            Ped26Clone.Task.AlwaysKeepTask = true;
                            // Here the order is reversed: the first rider took LeftRear and this
                            // one asks for any passenger seat.
                            Ped26Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped25Clone.NoLongerNeeded();
                            Ped26Clone.NoLongerNeeded();

                            // Moves the flags from stop17 to stop18.
                            stop17 = false;
                            stop18 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop19
                    if (posn.DistanceTo2D(BusStop19C) < 15 && !Exists(World.GetClosestPed(Passenger28C, 1)))
                    {
                        // Stop 19 spawns one rider at Passenger28C for stop 20.
                        Ped PedInst = World.CreatePed(Passenger28C);
                        PedInst.Heading = 82.83163f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped27Clone = World.GetClosestPed(Passenger27C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        if (Exists(Ped27Clone) && Ped27Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped27Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped27Clone.BlockPermanentEvents = true;
                            Ped27Clone.Task.ClearAll();
                            Ped27Clone.Task.AlwaysKeepTask = true;
                            Ped27Clone.Task.EnterVehicle(Closest, VehicleSeat.LeftRear);
                            Player.Money += BusFare;

                            // Clears the TempText flag raised at stop 17.
                            TempText = false;

                            Ped27Clone.NoLongerNeeded();

                            // Moves the flags from stop18 to stop19.
                            stop18 = false;
                            stop19 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop20
                    if (posn.DistanceTo2D(BusStop20C) < 15 && !Exists(World.GetClosestPed(Passenger29C, 1)))
                    {
                        // Stop 20 spawns the last passenger, at Passenger29C, for stop 21.
                        Ped PedInst = World.CreatePed(Passenger29C);
                        PedInst.Heading = 131.69f;
                        Blip PedBlip = PedInst.AttachBlip();
                        PedBlip.Name = "Passenger";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped28Clone = World.GetClosestPed(Passenger28C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The rider from Passenger27C must still be on its spot for this stop to
                        // complete.
                        if (Exists(Ped28Clone) && Ped28Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped28Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped28Clone.BlockPermanentEvents = true;
                            Ped28Clone.Task.ClearAll();
                            Ped28Clone.Task.AlwaysKeepTask = true;
                            Ped28Clone.Task.EnterVehicle(Closest, VehicleSeat.RightRear);
                            Player.Money += BusFare;

                            Ped28Clone.NoLongerNeeded();

                            // Moves the flags from stop19 to stop20.
                            stop19 = false;
                            stop20 = true;
                        }
                        #endregion
                    }
                    else
                    #region Board Stop21
                    if (posn.DistanceTo2D(BusStop21C) < 15 && !Exists(World.GetClosestPed(NewDriver, 1)))
                    {
                        // Instead of a passenger, the last stop spawns the relief driver from
                        // PedModelB at NewDriver, placed in the player's relationship group when
                        // it is created. The guard above keeps a second driver from appearing
                        // while one stands there.
                        Ped PedInst = World.CreatePed(PedModelB, NewDriver, RelationshipGroup.Player);
                        PedInst.Heading = 139.4489f;
                        Blip PedBlip = PedInst.AttachBlip();
                        // The blip is labelled NewDriver rather than Passenger, and its GPS route
                        // leads to the driver's spot.
                        PedBlip.Name = "NewDriver";
                        PedBlip.RouteActive = true;
                        //bus instance
                        Ped Ped29Clone = World.GetClosestPed(Passenger29C, 1);
                        Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                        // The last passenger, from Passenger29C, boards here. The driver is not
                        // tasked until the end of the line.
                        if (Exists(Ped29Clone) && Ped29Clone != null && Exists(Closest) && Closest != null)
                        {
                            Ped29Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            Ped29Clone.BlockPermanentEvents = true;
                            Ped29Clone.Task.ClearAll();
                            Ped29Clone.Task.AlwaysKeepTask = true;
                            Ped29Clone.Task.EnterVehicle(Closest, VehicleSeat.AnyPassengerSeat);
                            Player.Money += BusFare;

                            Ped29Clone.NoLongerNeeded();

                            // stop20 is cleared and stop23 is set directly, skipping the flag
                            // numbers in between. stop23 is the flag the end-of-line reset clears.
                            stop20 = false;
                            stop23 = true;
                        }
                        #endregion
                    }
                    else
                    {
                        #region Reset
                        // Reached only when no stop branch matched. The end of the line uses the
                        // same 15-unit 2D radius, and outside it a press does nothing.
                        if (posn.DistanceTo2D(EndOfLine) < 15)
                        {
                            // The cruise speed for the driving task, passed on as given with no
                            // conversion here.
                            float Speeder = 10;
                            // The driver is found by a 1-unit search around its spawn point, so it
                            // must still be standing where stop 21 created it.
                            Ped Ped30Clone = World.GetClosestPed(NewDriver, 1);
                            // The vehicle at the player's position is the bus the relief driver
                            // is sent to.
                            Vehicle Closest = World.GetClosestVehicle(Player.Character.Position, 0);
                            // DriveTask is a field, and it is rebuilt on every press that reaches
                            // here, even when the existence check below fails and the sequence
                            // goes unused.
                            DriveTask = new TaskSequence();
                            // The wait runs first, so the driver stands for 5000 ms before heading
                            // for the driver seat.
                            DriveTask.AddTask.Wait(5000); // 5 seconds
                            // Next step: enter the same vehicle in the driver seat.
                            DriveTask.AddTask.EnterVehicle(Closest, VehicleSeat.Driver);
                            // Last step: drive that vehicle at Speeder.
                            DriveTask.AddTask.CruiseWithVehicle(Closest, Speeder, true);
                            // Only the driver and the vehicle at the player's position have to
                            // exist.
                            if (Exists(Ped30Clone) && Ped30Clone != null && Exists(Closest) && Closest != null)
                            {
                                // The driver gets the same preparation as the passengers, but
                                // PerformSequence runs the three steps above instead of a single
                                // enter task.
                                Ped30Clone.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                Ped30Clone.BlockPermanentEvents = true;
                                Ped30Clone.Task.ClearAll();
                                Ped30Clone.Task.AlwaysKeepTask = true;
                                Ped30Clone.Task.PerformSequence(DriveTask);
                                // The player is taken out of the vehicle in this same press, while
                                // the driver's opening wait is still running.
                                Player.Character.LeaveVehicle();
                                // Wages are paid once, at the hand-over, apart from the fares paid
                                // per rider.
                                Player.Money += Wages;

                                // The driver is released right after the sequence is given, like
                                // each passenger.
                                Ped30Clone.NoLongerNeeded();

                                // Clearing Route_C stops this handler from responding until it is
                                // set again, and Route_On and stop23 are cleared with it. If the
                                // driver or vehicle is missing, none of these change and the press
                                // can be repeated.
                                Route_C = false;
                                Route_On = false;
                                stop23 = false;
                            }
                        }
                        #endregion
                    }
                }
            }
        }
        #endregion
    }
}
