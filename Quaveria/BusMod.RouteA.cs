/*
 * Runs the Route_A bus stops from a single key handler. Each press near a stop spawns the riders
 * who will wait for the following stop. It then searches a 1-unit radius around the spots the
 * previous stop spawned at, and if those riders and a vehicle are found, orders them aboard and
 * pays BusFare per rider. No ped references are kept between presses, so the world itself carries
 * riders from one stop to the next. Stop 22 spawns a relief driver, and at EndOfLine that driver
 * is given the bus, the player leaves and is paid Wages, and Route_A is switched off, which stops
 * every later press here.
 */
using GTA;

namespace Quaveria
{
    public partial class BusMod : Script
    {
       /// <summary>
       /// Runs on every key press and does nothing unless the pressed key is EnterBus, the add-on
       /// is on, Route_A is active and the player is within 15 units of a stop whose next riders
       /// are not already waiting. Stops are tested in order and only the first match is handled,
       /// so where two stop radii overlap the earlier stop wins.
       /// </summary>
       private void BusStop1_KeyDown(object sender, KeyEventArgs e)
       {
     // Any other key leaves the method with nothing changed, so holding or pressing other keys
     // near a stop never spawns or boards anyone.
     if (e.Key == EnterBus)
       {
             // The position is read once per press and reused for every distance test in the chain
             // below, while each vehicle lookup reads Player.Character.Position again on its own.
             Vector3 PlayerBusCoords = Player.Character.Position;
    		    // Both switches must be on. With Route_A false the whole chain, including the
    		    // end-of-line handover, is skipped, and that is what makes the handover at the end
    		    // final.
    		    if (App_On == true && Route_A == true)
           	    	{
                   // DistanceTo2D ignores height, so only the horizontal 15-unit range counts. The
                   // second test looks for any ped within 1 unit of the Passenger3 spot, the first
                   // rider this stop spawns. If one is there, this condition is false and the
                   // chain goes on to test the later stops instead of stopping here.
                   if (PlayerBusCoords.DistanceTo2D(BusStop1) < 15f && !Exists(World.GetClosestPed(Passenger3, 1f)))
                           {
    					    // Stop 1 spawns the three riders that stop 2 will board, at the
    					    // Passenger3 to Passenger5 spots. No model is passed here, unlike the
    					    // relief driver at stop 22.
    					    Ped Pass3 = World.CreatePed(Passenger3);
    					    // The heading is set straight after spawning so this rider waits
    					    // facing a fixed direction. Each rider in this method has its own
    					    // value.
    					    Pass3.Heading = 128.866f;
                            // The blip reference is only a local. Nothing in this method keeps it
                            // or removes it afterwards.
                            Blip BlipPass3 = Pass3.AttachBlip();
                            BlipPass3.Name = "Passenger";
                            // Only the first rider of each spawned group gets RouteActive, so the
                            // map route points at one spot per stop while the others carry a plain
                            // named blip.
                            BlipPass3.RouteActive = true;
    					    
    					    // The second and third riders get a heading and a named blip but no
    					    // route, following the rule set by the first.
    					    Ped Pass4 = World.CreatePed(Passenger4);
    					    Pass4.Heading = 93.8885f;
                            Blip BlipPass4 = Pass4.AttachBlip();
    					    BlipPass4.Name = "Passenger";
    					    
    					    Ped Pass5 = World.CreatePed(Passenger5);
    					    Pass5.Heading = 67.94013f;
                            Blip BlipPass5 = Pass5.AttachBlip();
    					    BlipPass5.Name = "Passenger";
    					    
    					    // The lower-case names run one ahead of the spot numbers: pass2 is the
    					    // ped found at Passenger1 and pass3 the one at Passenger2. A ped that
    					    // has moved more than 1 unit from its spot is not found, and then
    					    // nobody boards.
    					    Ped pass2 = World.GetClosestPed(Passenger1, 1f);
                			Ped pass3 = World.GetClosestPed(Passenger2, 1f);
                			// The vehicle is looked up after the spawns with a radius of 0 around
                			// the player's current position. If nothing is returned, the check
                			// below fails.
                			Vehicle veh1 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			// Boarding happens only when every looked-up rider and the bus exist.
                			// If the check fails, no fare is paid and the stop flags stay
                			// unchanged, but the riders created above have already been spawned,
                			// and while they wait another press here does nothing.
                			if (Exists(pass2) && (pass2 != null) && Exists(pass3) && (pass3 != null) && Exists(veh1) && (veh1 != null))
                			{
    			    				if (Exists(veh1) && (veh1 != null))
    			    			    {
                                        // Sets this rider's relationship toward the Player group
                                        // to Respect before it is ordered toward the bus.
                                        pass2.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
    			    			    }
                            		// BlockPermanentEvents keeps the ped from reacting to world
                            		// events, and ClearAll drops whatever it was doing, so the
                            		// enter order below becomes its only task.
                            		pass2.BlockPermanentEvents = true;    
                                	pass2.Task.ClearAll();
                                	// AlwaysKeepTask is set before NoLongerNeeded further down, so
                                	// the ped keeps its enter-vehicle task after the script
                                	// releases it.
                                	pass2.Task.AlwaysKeepTask = true;
                                    // The first rider of a pair is sent to the left rear seat and
                                    // the second to the right rear, so the two do not aim for the
                                    // same seat.
                                    pass2.Task.EnterVehicle(veh1, VehicleSeat.LeftRear);
                                	// The fare is paid when the order is given, not when the ped
                                	// is seated. Stop 1 pays twice, so with a BusFare of 5 the
                                	// player gains 10 here.
                                	Player.Money = Player.Money + BusFare;
    			    			   
                        		// The second rider gets the same setup steps in the same order as
                        		// the first.
                        		pass3.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                        		pass3.BlockPermanentEvents = true;    
                            	pass3.Task.ClearAll();
                            	pass3.Task.AlwaysKeepTask = true;
                                // The right rear seat pairs with pass2's left rear seat.
                                pass3.Task.EnterVehicle(veh1, VehicleSeat.RightRear);
                            	// This is the second fare of this stop.
                            	Player.Money = Player.Money + BusFare;
                				
                                // Both peds are released only after their tasks are set. From here
                                // on the game manages them, while AlwaysKeepTask holds their
                                // boarding order.
                                pass2.NoLongerNeeded();
                				pass3.NoLongerNeeded();
                			    // Boarding at stop 1 clears station and sets stop1. This handler
                			    // writes these flags but never reads them, so they do not decide
                			    // which stop a later press serves.
                			    station = false;
                			    
                			    stop1 = true;
                			}
    					    
                        }
                        else if (PlayerBusCoords.DistanceTo2D(BusStop2) < 15f && !Exists(World.GetClosestPed(Passenger6, 1f)))
                        {
    					    // Stop 2 spawns one rider at the Passenger6 spot, the same spot its
    					    // guard tests, and then boards the three riders stop 1 left at
    					    // Passenger3 to Passenger5.
    					    Ped Pass6 = World.CreatePed(Passenger6);
    					    Pass6.Heading = 114.8855f;
                            Blip BlipPass6 = Pass6.AttachBlip();
                            BlipPass6.Name = "Passenger";
                            BlipPass6.RouteActive = true;
    					    
    					    // Three lookups are needed here because stop 1 spawned three riders.
    					    // pass4 to pass6 are found at Passenger3 to Passenger5.
    					    Ped pass4 = World.GetClosestPed(Passenger3, 1f);
                			Ped pass5 = World.GetClosestPed(Passenger4, 1f);
                			Ped pass6 = World.GetClosestPed(Passenger5, 1f);
                			Vehicle veh2 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    // All three riders and the vehicle must be found. If any one rider is
    					    // missing, none of them board and no fare is paid.
    					    if (Exists(pass4) && (pass4 != null) && Exists(pass5) && (pass5 != null) && Exists(pass6) && (pass6 != null) && Exists(veh2) && (veh2 != null))
    					    {
                                pass4.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
    						    pass4.BlockPermanentEvents = true;    
                                pass4.Task.ClearAll();
                                pass4.Task.AlwaysKeepTask = true;
                                // The first of the three may take any free passenger seat, while
                                // the next two are sent to the left and right rear seats.
                                pass4.Task.EnterVehicle(veh2, VehicleSeat.AnyPassengerSeat);
                                // Each of the three riders adds BusFare once, so the whole stop
                                // pays 3 × BusFare, for example 15 when BusFare is 5.
                                Player.Money = Player.Money + BusFare;
                                
                    		    pass5.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                    		    pass5.BlockPermanentEvents = true;    
                                pass5.Task.ClearAll();
                                pass5.Task.AlwaysKeepTask = true;
                                pass5.Task.EnterVehicle(veh2, VehicleSeat.LeftRear);
                            	Player.Money = Player.Money + BusFare;
                            			
                                pass6.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass6.BlockPermanentEvents = true;    
                                pass6.Task.ClearAll();
                                pass6.Task.AlwaysKeepTask = true;
                                pass6.Task.EnterVehicle(veh2, VehicleSeat.RightRear);
                                Player.Money = Player.Money + BusFare;
                                
                                // Release comes after all three orders, for the same reason as at
                                // stop 1.
                                pass4.NoLongerNeeded();
                				pass5.NoLongerNeeded();
                				pass6.NoLongerNeeded();
                			    // Each stop clears the flag the stop before it set and sets its
                			    // own, so after stop 2 the stop1 flag is false again and stop2 is
                			    // true.
                			    stop1 = false;
                			    stop2 = true;
                			}
    			 		 }
                         else if (PlayerBusCoords.DistanceTo2D(BusStop3) < 15f && !Exists(World.GetClosestPed(Passenger7, 1f)))
                         {
    					    // Stop 3 spawns one rider at Passenger7 and boards the single rider
    					    // stop 2 left at Passenger6.
    					    Ped Pass7 = World.CreatePed(Passenger7);
    					    Pass7.Heading = 248.4372f;
                            Blip BlipPass7 = Pass7.AttachBlip();
                            BlipPass7.Name = "Passenger";
                            BlipPass7.RouteActive = true;
    					    
    					    Ped pass7 = World.GetClosestPed(Passenger6, 1f);
                			// The vehicle is looked up at the player again, since the player may
                			// have moved since the last press.
                			Vehicle veh3 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    // A single rider plus the vehicle is all this stop needs to board and
    					    // pay one fare.
    					    if (Exists(pass7) && (pass7 != null) && Exists(veh3) && (veh3 != null))
    					    {
                                pass7.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);    
                            	pass7.BlockPermanentEvents = true;
                                pass7.Task.ClearAll();
                                pass7.Task.AlwaysKeepTask = true;
                                // A lone rider goes to the left rear seat.
                                pass7.Task.EnterVehicle(veh3, VehicleSeat.LeftRear);
                            	Player.Money = Player.Money + BusFare;
                    			
                                pass7.NoLongerNeeded();
                                // Clears stop2 and sets stop3, continuing the chain of flags.
                                stop2 = false;
                                stop3 = true;
                    		}
                		 }
                     else if (PlayerBusCoords.DistanceTo2D(BusStop4) < 15f && !Exists(World.GetClosestPed(Passenger8, 1f)))
                     {
    					    // Stop 4 spawns one rider at Passenger8 and boards the one stop 3 left
    					    // at Passenger7.
    					    Ped Pass8 = World.CreatePed(Passenger8);
    					    Pass8.Heading = 219.0649f;
                            Blip BlipPass8 = Pass8.AttachBlip();
                            BlipPass8.Name = "Passenger";
                            BlipPass8.RouteActive = true;
    					    
    					    // pass8 is the ped found at Passenger7, one number behind its name.
    					    Ped pass8 = World.GetClosestPed(Passenger7, 1f);
                			Vehicle veh4 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass8) && (pass8 != null) && Exists(veh4) && (veh4 != null))
    					    {
                                pass8.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass8.BlockPermanentEvents = true;    
                                pass8.Task.ClearAll();
                                pass8.Task.AlwaysKeepTask = true;
                                // This lone rider is sent to any free passenger seat rather than a
                                // fixed one.
                                pass8.Task.EnterVehicle(veh4, VehicleSeat.AnyPassengerSeat);
                            	Player.Money = Player.Money + BusFare;
                            			
                                pass8.NoLongerNeeded();
                                stop3 = false;
                                stop4 = true;
                			}
                	 }
                     else if (PlayerBusCoords.DistanceTo2D(BusStop5) < 15f && !Exists(World.GetClosestPed(Passenger9, 1f)))
                     {
    					    // Stop 5 spawns two riders at Passenger9 and Passenger10. Its guard
    					    // only tests the Passenger9 spot, so a ped still standing at
    					    // Passenger10 does not prevent a second ped being spawned there.
    					    Ped Pass9 = World.CreatePed(Passenger9);
    					    Pass9.Heading = 158.3363f;
                            Blip BlipPass9 = Pass9.AttachBlip();
                            BlipPass9.Name = "Passenger";
                            BlipPass9.RouteActive = true;
    					    
    					    // The second rider of a pair gets no RouteActive, so the route leads
    					    // only to the Passenger9 spot.
    					    Ped Pass10 = World.CreatePed(Passenger10);
    					    Pass10.Heading = 71.10882f;
                            Blip BlipPass10 = Pass10.AttachBlip();
    					    BlipPass10.Name = "Passenger";
    					    
    					    // Stop 5 boards only the single rider stop 4 left at Passenger8.
    					    Ped pass9 = World.GetClosestPed(Passenger8, 1f);
                			Vehicle veh5 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass9) && (pass9 != null) && Exists(veh5) && (veh5 != null))
    					    {
                                pass9.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass9.BlockPermanentEvents = true;    
                                pass9.Task.ClearAll();
                                pass9.Task.AlwaysKeepTask = true;
                                pass9.Task.EnterVehicle(veh5, VehicleSeat.AnyPassengerSeat);
                            	Player.Money = Player.Money + BusFare;
                            			
                                // Paid one fare above; stop4 is now cleared and stop5 set.
                                pass9.NoLongerNeeded();
                                stop4 = false;
                                stop5 = true;
                		     }
                	     }
                         else if (PlayerBusCoords.DistanceTo2D(BusStop6) < 15f && !Exists(World.GetClosestPed(Passenger11, 1f)))
                         {
    					    // Stop 6 spawns one rider at Passenger11 and boards the pair stop 5
    					    // spawned at Passenger9 and Passenger10.
    					    Ped Pass11 = World.CreatePed(Passenger11);
    					    Pass11.Heading = 105.291f;
                            Blip BlipPass11 = Pass11.AttachBlip();
                            BlipPass11.Name = "Passenger";
                            BlipPass11.RouteActive = true;
    					    
    					    // Both riders must still be within 1 unit of their spots for either of
    					    // them to board.
    					    Ped pass10 = World.GetClosestPed(Passenger9, 1f);
                			Ped pass11 = World.GetClosestPed(Passenger10, 1f);
                			Vehicle veh6 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass10) && (pass10 != null) && Exists(pass11) && (pass11 != null) && Exists(veh6) && (veh6 != null))
    					    {
                                pass10.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass10.BlockPermanentEvents = true;    
                                pass10.Task.ClearAll();
                                pass10.Task.AlwaysKeepTask = true;
                                pass10.Task.EnterVehicle(veh6, VehicleSeat.LeftRear);
                                // Two fares are paid at this stop, one per rider.
                                Player.Money = Player.Money + BusFare;
                                
                                pass11.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass11.BlockPermanentEvents = true;    
                                pass11.Task.ClearAll();
                                pass11.Task.AlwaysKeepTask = true;
                                pass11.Task.EnterVehicle(veh6, VehicleSeat.RightRear);
                            	Player.Money = Player.Money + BusFare;
                            			
                                // Both peds are released after their tasks, then stop5 gives way
                                // to stop6.
                                pass10.NoLongerNeeded();
                				pass11.NoLongerNeeded();
                			    stop5 = false;
                			    stop6 = true;
                			}
    			 		 }
                         else if (PlayerBusCoords.DistanceTo2D(BusStop7) < 15f && !Exists(World.GetClosestPed(Passenger12, 1f)))
                         {
    					    // Stop 7 spawns two riders at Passenger12 and Passenger13 and boards
    					    // the one stop 6 left at Passenger11.
    					    Ped Pass12 = World.CreatePed(Passenger12);
    					    Pass12.Heading = 225.1142f;
                            Blip BlipPass12 = Pass12.AttachBlip();
                            BlipPass12.Name = "Passenger";
                            BlipPass12.RouteActive = true;
    					    
    					    Ped Pass13 = World.CreatePed(Passenger13);
    					    Pass13.Heading = 164.1494f;
                            Blip BlipPass13 = Pass13.AttachBlip();
    					    BlipPass13.Name = "Passenger";
    					    
    					    // Only Passenger11 is searched, because stop 6 spawned a single rider.
    					    Ped pass12 = World.GetClosestPed(Passenger11, 1f);
                			Vehicle veh7 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass12) && (pass12 != null) && Exists(veh7) && (veh7 != null))
    					    {
                                pass12.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass12.BlockPermanentEvents = true;    
                                pass12.Task.ClearAll();
                                pass12.Task.AlwaysKeepTask = true;
                                // The lone rider here may take any free passenger seat.
                                pass12.Task.EnterVehicle(veh7, VehicleSeat.AnyPassengerSeat);
                            	Player.Money = Player.Money + BusFare;
                            			
                                pass12.NoLongerNeeded();
                                // Clears stop6 and sets stop7.
                                stop6 = false;
                                stop7 = true;
                			}
                		}
                         else if (PlayerBusCoords.DistanceTo2D(BusStop8) < 15f && !Exists(World.GetClosestPed(Passenger14, 1f)))
                         {
    					    // Stop 8 spawns one rider at Passenger14 and boards the pair stop 7
    					    // left at Passenger12 and Passenger13.
    					    Ped Pass14 = World.CreatePed(Passenger14);
    					    Pass14.Heading = 279.3424f;
                            Blip BlipPass14 = Pass14.AttachBlip();
                            BlipPass14.Name = "Passenger";
                            BlipPass14.RouteActive = true;
    					    
    					    Ped pass13 = World.GetClosestPed(Passenger12, 1f);
                			Ped pass14 = World.GetClosestPed(Passenger13, 1f);
                			Vehicle veh8 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    // Both riders and the vehicle must be found, or nobody boards and no
    					    // fare is paid.
    					    if (Exists(pass13) && (pass13 != null) && Exists(pass14) && (pass14 != null) && Exists(veh8) && (veh8 != null))
    					    {
                                pass13.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass13.BlockPermanentEvents = true;    
                                pass13.Task.ClearAll();
                                pass13.Task.AlwaysKeepTask = true;
                                pass13.Task.EnterVehicle(veh8, VehicleSeat.LeftRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass14.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass14.BlockPermanentEvents = true;    
                                pass14.Task.ClearAll();
                                pass14.Task.AlwaysKeepTask = true;
                                pass14.Task.EnterVehicle(veh8, VehicleSeat.RightRear);
                            	Player.Money = Player.Money + BusFare;
                            			
                                // Release follows the orders; stop7 gives way to stop8.
                                pass13.NoLongerNeeded();
                				pass14.NoLongerNeeded();
                			    stop7 = false;
                			    stop8 = true;
                			}
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop9) < 15f && !Exists(World.GetClosestPed(Passenger15, 1f)))
                        {
    					    // Stop 9 spawns two riders at Passenger15 and Passenger16 and boards
    					    // the one stop 8 left at Passenger14.
    					    Ped Pass15 = World.CreatePed(Passenger15);
    					    Pass15.Heading = 330.7007f;
                            Blip BlipPass15 = Pass15.AttachBlip();
                            BlipPass15.Name = "Passenger";
                            BlipPass15.RouteActive = true;
    					    
    					    Ped Pass16 = World.CreatePed(Passenger16);
    					    Pass16.Heading = 279.9081f;
                            Blip BlipPass16 = Pass16.AttachBlip();
    					    BlipPass16.Name = "Passenger";
    					    
    					    // Only one lookup is needed, matching the single rider spawned at stop
    					    // 8.
    					    Ped pass15 = World.GetClosestPed(Passenger14, 1f);
                			Vehicle veh9 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass15) && (pass15 != null) && Exists(veh9) && (veh9 != null))
    					    {
                                pass15.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass15.BlockPermanentEvents = true;    
                                pass15.Task.ClearAll();
                                pass15.Task.AlwaysKeepTask = true;
                                pass15.Task.EnterVehicle(veh9, VehicleSeat.AnyPassengerSeat);
                                Player.Money = Player.Money + BusFare;
                                
                                pass15.NoLongerNeeded();
                                // Clears stop8 and sets stop9 after the one fare.
                                stop8 = false;
                                stop9 = true;
                			}
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop10) < 15f && !Exists(World.GetClosestPed(Passenger17, 1f)))
                        {
    					    // Stop 10 spawns one rider at Passenger17 and boards the pair stop 9
    					    // left at Passenger15 and Passenger16.
    					    Ped Pass17 = World.CreatePed(Passenger17);
    					    Pass17.Heading = 306.7177f;
                            Blip BlipPass17 = Pass17.AttachBlip();
                            BlipPass17.Name = "Passenger";
                            BlipPass17.RouteActive = true;
    					    
    					    Ped pass16 = World.GetClosestPed(Passenger15, 1f);
                			Ped pass17 = World.GetClosestPed(Passenger16, 1f);
                			Vehicle veh10 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    // Both riders and the vehicle must exist before either boards.
    					    if (Exists(pass16) && (pass16 != null) && Exists(pass17) && (pass17 != null) && Exists(veh10) && (veh10 != null))
    					    {
                                pass16.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass16.BlockPermanentEvents = true;    
                                pass16.Task.ClearAll();
                                pass16.Task.AlwaysKeepTask = true;
                                pass16.Task.EnterVehicle(veh10, VehicleSeat.LeftRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass17.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass17.BlockPermanentEvents = true;    
                                pass17.Task.ClearAll();
                                pass17.Task.AlwaysKeepTask = true;
                                pass17.Task.EnterVehicle(veh10, VehicleSeat.RightRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass16.NoLongerNeeded();
                				pass17.NoLongerNeeded();
                			    // Clears stop9 and sets stop10 after two fares.
                			    stop9 = false;
                			    stop10 = true;
                		    }
                		}
                         else if (PlayerBusCoords.DistanceTo2D(BusStop11) < 15f && !Exists(World.GetClosestPed(Passenger18, 1f)))
                         {
    					    // Stop 11 spawns two riders at Passenger18 and Passenger19 and boards
    					    // the one stop 10 left at Passenger17.
    					    Ped Pass18 = World.CreatePed(Passenger18);
    					    Pass18.Heading = 262.4789f;
                            Blip BlipPass18 = Pass18.AttachBlip();
                            BlipPass18.Name = "Passenger";
                            BlipPass18.RouteActive = true;
    					    
    					    Ped Pass19 = World.CreatePed(Passenger19);
    					    Pass19.Heading = 300.3185f;
                            Blip BlipPass19 = Pass19.AttachBlip();
    					    BlipPass19.Name = "Passenger";
    					    
    					    // pass18 is the ped found at Passenger17.
    					    Ped pass18 = World.GetClosestPed(Passenger17, 1f);
                			Vehicle veh11 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass18) && (pass18 != null) && Exists(veh11) && (veh11 != null))
    					    {
                                pass18.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass18.BlockPermanentEvents = true;    
                                pass18.Task.ClearAll();
                                pass18.Task.AlwaysKeepTask = true;
                                pass18.Task.EnterVehicle(veh11, VehicleSeat.LeftRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass18.NoLongerNeeded();
                			    // Clears stop10 and sets stop11.
                			    stop10 = false;
                			    stop11 = true;
                		    }
                	    }
                        else if (PlayerBusCoords.DistanceTo2D(BusStop12) < 15f && !Exists(World.GetClosestPed(Passenger20, 1f)))
                        {
    					    // Stop 12 spawns one rider at Passenger20 and boards the pair stop 11
    					    // left at Passenger18 and Passenger19.
    					    Ped Pass20 = World.CreatePed(Passenger20);
    					    Pass20.Heading = 304.6492f;
                            Blip BlipPass20 = Pass20.AttachBlip();
                            BlipPass20.Name = "Passenger";
                            BlipPass20.RouteActive = true;
    					    
    					    Ped pass19 = World.GetClosestPed(Passenger18, 1f);
                			Ped pass20 = World.GetClosestPed(Passenger19, 1f);
                			Vehicle veh12 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass19) && (pass19 != null) && Exists(pass20) && (pass20 != null) && Exists(veh12) && (veh12 != null))
    					    {
                                pass19.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass19.BlockPermanentEvents = true;    
                                pass19.Task.ClearAll();
                                pass19.Task.AlwaysKeepTask = true;
                                // The first rider may take any passenger seat and the second is
                                // sent to the right rear.
                                pass19.Task.EnterVehicle(veh12, VehicleSeat.AnyPassengerSeat);
                                Player.Money = Player.Money + BusFare;
                                
                                pass20.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass20.BlockPermanentEvents = true;    
                                pass20.Task.ClearAll();
                                pass20.Task.AlwaysKeepTask = true;
                                pass20.Task.EnterVehicle(veh12, VehicleSeat.RightRear);
                            	Player.Money = Player.Money + BusFare;
                            			
                                pass19.NoLongerNeeded();
                				pass20.NoLongerNeeded();
                			    // Clears stop11 and sets stop12 after two fares.
                			    stop11 = false;
                			    stop12 = true;
                			}
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop13) < 15f && !Exists(World.GetClosestPed(Passenger21, 1f)))
                        {
    					    // Stop 13 spawns two riders at Passenger21 and Passenger22 and boards
    					    // the one stop 12 left at Passenger20.
    					    Ped Pass21 = World.CreatePed(Passenger21);
    					    Pass21.Heading = 311.1285f;
                            Blip BlipPass21 = Pass21.AttachBlip();
                            BlipPass21.Name = "Passenger";
                            BlipPass21.RouteActive = true;
    					    
    					    Ped Pass22 = World.CreatePed(Passenger22);
    					    Pass22.Heading = 260.4108f;
                            Blip BlipPass22 = Pass22.AttachBlip();
    					    BlipPass22.Name = "Passenger";
    					    
    					    Ped pass21 = World.GetClosestPed(Passenger20, 1f);
                			Vehicle veh13 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
    					    if (Exists(pass21) && (pass21 != null) && Exists(veh13) && (veh13 != null))
    					    {
                                pass21.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            	pass21.BlockPermanentEvents = true;    
                                pass21.Task.ClearAll();
                                pass21.Task.AlwaysKeepTask = true;
                                // This lone rider is sent to the right rear seat.
                                pass21.Task.EnterVehicle(veh13, VehicleSeat.RightRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass21.NoLongerNeeded();
                			    // Clears stop12 and sets stop13.
                			    stop12 = false;
                			    stop13 = true;
                			}
                		 }
                   		 else if (PlayerBusCoords.DistanceTo2D(BusStop14) < 15f && !Exists(World.GetClosestPed(Passenger23, 1f)))
                            {
                                // Stop 14 spawns two riders at Passenger23 and Passenger24 without
                                // setting a heading, so they keep whatever heading CreatePed gives
                                // them.
                                Ped Pass23 = World.CreatePed(Passenger23);
                                Blip BlipPass23 = Pass23.AttachBlip();
                                BlipPass23.Name = "Passenger";
                                BlipPass23.RouteActive = true;
                                
                                Ped Pass24 = World.CreatePed(Passenger24);
                                Blip BlipPass24 = Pass24.AttachBlip();
                                BlipPass24.Name = "Passenger";
                                
                                // Stop 14 boards the pair stop 13 left at Passenger21 and
                                // Passenger22.
                                Ped pass22 = World.GetClosestPed(Passenger21, 1f);
                    			Ped pass23 = World.GetClosestPed(Passenger22, 1f);
                    			Vehicle veh14 = World.GetClosestVehicle(Player.Character.Position, 0f);

                    			// Both riders and the vehicle must be found, or the stop does
                    			// nothing beyond the spawns above.
                    			if (Exists(pass22) && (pass22 != null) && Exists(pass23) && (pass23 != null) && Exists(veh14) && (veh14 != null))
                    			{
        			    				pass22.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                		pass22.BlockPermanentEvents = true;    
                                    	pass22.Task.ClearAll();
                                    	pass22.Task.AlwaysKeepTask = true;
                                        pass22.Task.EnterVehicle(veh14, VehicleSeat.LeftRear);
                                    	Player.Money = Player.Money + BusFare;

                            		pass23.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass23.BlockPermanentEvents = true;    
                                	pass23.Task.ClearAll();
                                	pass23.Task.AlwaysKeepTask = true;
                                    pass23.Task.EnterVehicle(veh14, VehicleSeat.RightRear);
                                	Player.Money = Player.Money + BusFare;
                    				
                                    pass22.NoLongerNeeded();
                    				pass23.NoLongerNeeded();
                                    // Clears stop13 and sets stop14 after two fares.
                                    stop13 = false;
                    			    stop14 = true;
                    			}
        					    
                            }
                            
                       else if (PlayerBusCoords.DistanceTo2D(BusStop15) < 15f && !Exists(World.GetClosestPed(Passenger25, 1f)))
                       {
    					    // Stop 15 spawns one rider at Passenger25 and boards the pair stop 14
    					    // left at Passenger23 and Passenger24.
    					    Ped Pass25 = World.CreatePed(Passenger25);
    					    Pass25.Heading = 54.5103f;
                            Blip BlipPass25 = Pass25.AttachBlip();
                            BlipPass25.Name = "Passenger";
                            BlipPass25.RouteActive = true;

    					    Ped pass24 = World.GetClosestPed(Passenger23, 1f);
                			Ped pass25 = World.GetClosestPed(Passenger24, 1f);
                			Vehicle veh15 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			if (Exists(pass24) && (pass24 != null) && Exists(pass25) && (pass25 != null) && Exists(veh15) && (veh15 != null))
                			{
    			    				pass24.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass24.BlockPermanentEvents = true;    
                                	pass24.Task.ClearAll();
                                	pass24.Task.AlwaysKeepTask = true;
                                    pass24.Task.EnterVehicle(veh15, VehicleSeat.AnyPassengerSeat);
                            		Player.Money = Player.Money + BusFare;
                            		
                            		pass25.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass25.BlockPermanentEvents = true;    
                                	pass25.Task.ClearAll();
                                	pass25.Task.AlwaysKeepTask = true;
                                    pass25.Task.EnterVehicle(veh15, VehicleSeat.RightRear);
                                	Player.Money = Player.Money + BusFare;
                    				
                                    pass24.NoLongerNeeded();
                    				pass25.NoLongerNeeded();
                                    // Clears stop14 and sets stop15.
                                    stop14 = false;
                			        stop15 = true;
                			     }
                			     
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop16) < 15f && !Exists(World.GetClosestPed(Passenger26, 1f)))
                        {
                            // Stop 16 spawns two riders at Passenger26 and Passenger27 and boards
                            // the one stop 15 left at Passenger25.
                            Ped Pass26 = World.CreatePed(Passenger26);
                            Pass26.Heading = 169.897f;
                            Blip BlipPass26 = Pass26.AttachBlip();
                            BlipPass26.Name = "Passenger";
                            BlipPass26.RouteActive = true;
                            
                            Ped Pass27 = World.CreatePed(Passenger27);
                            Pass27.Heading = 99.59409f;
                            Blip BlipPass27 = Pass27.AttachBlip();
                            BlipPass27.Name = "Passenger";
                            
                            Ped pass26 = World.GetClosestPed(Passenger25, 1f);
                            Vehicle veh16 = World.GetClosestVehicle(Player.Character.Position, 0f);
                            
                            if (Exists(pass26) && (pass26 != null) && Exists(veh16) && (veh16 != null))
                            {
                                pass26.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                pass26.BlockPermanentEvents = true;    
                                pass26.Task.ClearAll();
                                pass26.Task.AlwaysKeepTask = true;
                                pass26.Task.EnterVehicle(veh16, VehicleSeat.LeftRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass26.NoLongerNeeded();
                                // Clears stop15 and sets stop16 after one fare.
                                stop15 = false;
                                stop16 = true;
                            }
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop17) < 15f && !Exists(World.GetClosestPed(Passenger28, 1f)))
                        {
    					    // Stop 17 spawns one rider at Passenger28 and boards the pair stop 16
    					    // left at Passenger26 and Passenger27.
    					    Ped Pass28 = World.CreatePed(Passenger28);
    					    Pass28.Heading = 121.5213f;
                            Blip BlipPass28 = Pass28.AttachBlip();
                            BlipPass28.Name = "Passenger";
                            BlipPass28.RouteActive = true;
    					    
    					    Ped pass27 = World.GetClosestPed(Passenger26, 1f);
                			Ped pass28 = World.GetClosestPed(Passenger27, 1f);
                			Vehicle veh17 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			if (Exists(pass27) && (pass27 != null) && Exists(pass28) && (pass28 != null) && Exists(veh17) && (veh17 != null))
                			{
    			    				pass27.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass27.BlockPermanentEvents = true;    
                                	pass27.Task.ClearAll();
                                	pass27.Task.AlwaysKeepTask = true;
                                    pass27.Task.EnterVehicle(veh17, VehicleSeat.AnyPassengerSeat);
                            		Player.Money = Player.Money + BusFare;
                            		
                            		pass28.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass28.BlockPermanentEvents = true;    
                                	pass28.Task.ClearAll();
                                	pass28.Task.AlwaysKeepTask = true;
                                    pass28.Task.EnterVehicle(veh17, VehicleSeat.RightRear);
                                	Player.Money = Player.Money + BusFare;
                    				
                                    pass27.NoLongerNeeded();
                					pass28.NoLongerNeeded();
                			        // Clears stop16 and sets stop17 after two fares.
                			        stop16 = false;
                			        stop17 = true;
                			     }
                			     
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop18) < 15f && !Exists(World.GetClosestPed(Passenger29, 1f)))
                        {
                            // Stop 18 spawns one rider at Passenger29 and boards the one stop 17
                            // left at Passenger28.
                            Ped Pass29 = World.CreatePed(Passenger29);
                            Pass29.Heading = 207.2913f;
                            Blip BlipPass29 = Pass29.AttachBlip();
                            BlipPass29.Name = "Passenger";
                            BlipPass29.RouteActive = true;
                            
                            Ped pass29 = World.GetClosestPed(Passenger28, 1f);
                            Vehicle veh18 = World.GetClosestVehicle(Player.Character.Position, 0f);
                            
                            if (Exists(pass29) && (pass29 != null) && Exists(veh18) && (veh18 != null))
                            {
                                pass29.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);     
                                pass29.BlockPermanentEvents = true;    
                                pass29.Task.ClearAll();
                                pass29.Task.AlwaysKeepTask = true;
                                pass29.Task.EnterVehicle(veh18, VehicleSeat.LeftRear);
                                Player.Money = Player.Money + BusFare;
                                
                                pass29.NoLongerNeeded();
                                // Clears stop17 and sets stop18.
                                stop17 = false;
                			    stop18 = true;
                            }
                            
                        }
                        else if (PlayerBusCoords.DistanceTo2D(BusStop19) < 15f && !Exists(World.GetClosestPed(Passenger30, 1f)))
                        {
    					    // Stop 19 spawns two riders at Passenger30 and Passenger31 and boards
    					    // the one stop 18 left at Passenger29.
    					    Ped Pass30 = World.CreatePed(Passenger30);
    					    Pass30.Heading = 296.1216f;
                            Blip BlipPass30 = Pass30.AttachBlip();
                            BlipPass30.Name = "Passenger";
                            BlipPass30.RouteActive = true;
    					    
    					    Ped Pass31 = World.CreatePed(Passenger31);
    					    Pass31.Heading = 265.58f;
                            Blip BlipPass31 = Pass31.AttachBlip();
    					    BlipPass31.Name = "Passenger";
    					    
    					    Ped pass30 = World.GetClosestPed(Passenger29, 1f);
                			Vehicle veh19 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			if (Exists(pass30) && (pass30 != null) && Exists(veh19) && (veh19 != null))
                			{
    			    				pass30.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass30.BlockPermanentEvents = true;    
                                	pass30.Task.ClearAll();
                                	pass30.Task.AlwaysKeepTask = true;
                                    pass30.Task.EnterVehicle(veh19, VehicleSeat.AnyPassengerSeat);
                            		Player.Money = Player.Money + BusFare;
                                    
                                    pass30.NoLongerNeeded();
                                    // Clears stop18 and sets stop19 after one fare.
                                    stop18 = false;
                			        stop19 = true;
                			     }
                			     
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop20) < 15f && !Exists(World.GetClosestPed(Passenger32, 1f)))
                        {
    					    // Stop 20 spawns two riders at Passenger32 and Passenger33, again with
    					    // no heading set, and boards the pair stop 19 left at Passenger30 and
    					    // Passenger31.
    					    Ped Pass32 = World.CreatePed(Passenger32);
                            Blip BlipPass32 = Pass32.AttachBlip();
                            BlipPass32.Name = "Passenger";
                            BlipPass32.RouteActive = true;
    					    
    					    Ped Pass33 = World.CreatePed(Passenger33);
                            Blip BlipPass33 = Pass33.AttachBlip();
    					    BlipPass33.Name = "Passenger";
    					    
    					    Ped pass31 = World.GetClosestPed(Passenger30, 1f);
                			Ped pass32 = World.GetClosestPed(Passenger31, 1f);
                			Vehicle veh20 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			if (Exists(pass31) && (pass31 != null) && Exists(pass32) && (pass32 != null) && Exists(veh20) && (veh20 != null))
                			{
    			    				pass31.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass31.BlockPermanentEvents = true;    
                                	pass31.Task.ClearAll();
                                	pass31.Task.AlwaysKeepTask = true;
                                    pass31.Task.EnterVehicle(veh20, VehicleSeat.LeftRear);
                            		Player.Money = Player.Money + BusFare;
                            		
                            		pass32.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass32.BlockPermanentEvents = true;    
                                	pass32.Task.ClearAll();
                                	pass32.Task.AlwaysKeepTask = true;
                                    pass32.Task.EnterVehicle(veh20, VehicleSeat.RightRear);
                                	Player.Money = Player.Money + BusFare;
                    				
                                    pass31.NoLongerNeeded();
                    				pass32.NoLongerNeeded();
                			        // Clears stop19 and sets stop20 after two fares.
                			        stop19 = false;
                			        stop20 = true;
                			     }
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop21) < 15f && !Exists(World.GetClosestPed(Passenger34, 1f)))
                        {
    					    // Stop 21 spawns the last ordinary rider, at Passenger34, and boards
    					    // the pair stop 20 left at Passenger32 and Passenger33.
    					    Ped Pass34 = World.CreatePed(Passenger34);
    					    Pass34.Heading = 152.0829f;
                            Blip BlipPass34 = Pass34.AttachBlip();
                            BlipPass34.Name = "Passenger";
                            BlipPass34.RouteActive = true;
    					    
    					    Ped pass33 = World.GetClosestPed(Passenger32, 1f);
                			Ped pass34 = World.GetClosestPed(Passenger33, 1f);
                			Vehicle veh21 = World.GetClosestVehicle(Player.Character.Position, 0f);

                			if (Exists(pass33) && (pass33 != null) && Exists(pass34) && (pass34 != null) && Exists(veh21) && (veh21 != null))
                			{
    			    				pass33.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass33.BlockPermanentEvents = true;    
                                	pass33.Task.ClearAll();
                                	pass33.Task.AlwaysKeepTask = true;
                                    pass33.Task.EnterVehicle(veh21, VehicleSeat.AnyPassengerSeat);
                            		Player.Money = Player.Money + BusFare;
                            		
                            		pass34.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                            		pass34.BlockPermanentEvents = true;    
                                	pass34.Task.ClearAll();
                                	pass34.Task.AlwaysKeepTask = true;
                                    pass34.Task.EnterVehicle(veh21, VehicleSeat.RightRear);
                                	Player.Money = Player.Money + BusFare;
                    				
                                    pass33.NoLongerNeeded();
                    				pass34.NoLongerNeeded();
                			        // Clears stop20 and sets stop21.
                			        stop20 = false;
                			        stop21 = true;
                			     }
                		}
                        else if (PlayerBusCoords.DistanceTo2D(BusStop22) < 15f && !Exists(World.GetClosestPed(NewDriver, 1f)))
                        {
    					    // The relief driver is made from PedModelB at the NewDriver spot and
    					    // placed in the Player relationship group. The guard above tests that
    					    // same spot, so no second driver is spawned while one still stands
    					    // there.
    					    Ped Pass35 = World.CreatePed(PedModelB, NewDriver, RelationshipGroup.Player);
    					    Pass35.Heading = 147.2795f;
                            Blip BlipPass35 = Pass35.AttachBlip();
                            // The blip is named NewDriver instead of Passenger, and the route
                            // leads to it as the next place to go.
                            BlipPass35.Name = "NewDriver";
                            BlipPass35.RouteActive = true;

    					    // Stop 22 still boards one paying rider, the one stop 21 left at
    					    // Passenger34.
    					    Ped pass35 = World.GetClosestPed(Passenger34, 1f);
                			Vehicle veh22 = World.GetClosestVehicle(Player.Character.Position, 0f);
                			
                			if (Exists(pass35) && (pass35 != null) && Exists(veh22) && (veh22 != null))
                			{   
        			    				pass35.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                		pass35.BlockPermanentEvents = true;    
                                    	pass35.Task.ClearAll();
                                    	pass35.Task.AlwaysKeepTask = true;
                                        pass35.Task.EnterVehicle(veh22, VehicleSeat.LeftRear);
                                        Player.Money = Player.Money + BusFare;
                    			
                                        pass35.NoLongerNeeded();
                                        // This stop clears stop21 and sets stop23; stop22 is not
                                        // written anywhere in this handler.
                                        stop21 = false;
                			            stop23 = true;
                                }
            			}
                        else if (PlayerBusCoords.DistanceTo2D(EndOfLine) < 15f)
                        {
                            // Sets the cruise speed used by the relief driver, passed straight
                            // into CruiseWithVehicle below.
                            float speed = 10f;
                        
    						// The driver is found within 1 unit of the NewDriver spot, so it must
    						// still be standing where stop 22 spawned it.
    						Ped pass36 = World.GetClosestPed(NewDriver, 1f);
    						// The relief driver takes over veh23, the bus found at the player,
    						// which is the vehicle the handover check below requires.
    						Vehicle veh23 = World.GetClosestVehicle(Player.Character.Position, 0f);
    							
    					    // The sequence is rebuilt and stored in the DriveTask field on every
    					    // press near EndOfLine, even when the check below fails and it is
    					    // never run.
    					    DriveTask = new TaskSequence();
                			// The driver first waits 5000 ms, then is ordered into the driver's
                			// seat. The player is told to leave in the same press, so that wait
                			// overlaps the player getting out.
                			DriveTask.AddTask.Wait(5000);
                			DriveTask.AddTask.EnterVehicle(veh23, VehicleSeat.Driver);
                			// Once seated, the driver cruises the bus at speed, 10 here.
                			DriveTask.AddTask.CruiseWithVehicle(veh23, speed, true);
    							
                			// Unlike the stops, EndOfLine has no guard against repeats. If the
                			// driver or vehicle is missing, nothing below runs, no wages are paid
                			// and Route_A stays on, so a later press here rebuilds the sequence
                			// and tries again.
                			if (Exists(pass36) && (pass36 != null) && Exists(veh23) && (veh23 != null))
                			{
        			    				pass36.ChangeRelationship(RelationshipGroup.Player, Relationship.Respect);
                                		pass36.BlockPermanentEvents = true;    
                                    	pass36.Task.ClearAll();
                                    	pass36.Task.AlwaysKeepTask = true;
                                        // PerformSequence runs the wait, enter and cruise steps in
                                        // order. AlwaysKeepTask, set first, lets it outlast the
                                        // NoLongerNeeded call below.
                                        pass36.Task.PerformSequence(DriveTask);
                                		// The player is ordered out of the vehicle so the driver's
                                		// seat can be taken.
                                		Player.Character.LeaveVehicle();
                                		// Wages is paid once at the handover, in place of a fare;
                                		// the driver pays nothing.
                                		Player.Money = Player.Money + Wages;
                				
                                        pass36.NoLongerNeeded();
                                        // Clearing Route_A makes the outer check fail on every
                                        // later press until it is set again, ending the route.
                                        // Route_On and stop23 are cleared with it.
                                        Route_A = false;
                                    	Route_On = false;
                                        stop23 = false;
                    				}
    					}
            		
        		}
     }
}
}
}
