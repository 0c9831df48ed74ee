using GTA;

namespace Quaveria
{
	public partial class BusMod : Script
	{
		void BusStationC_KeyDown(object sender, GTA.KeyEventArgs e)
		{
			if(e.Key==StartRoute){
				
				Vector3 Player_Position = Player.Character.Position;
				
				if(App_On && Player_Position.DistanceTo(BusStationC) < 4.00f && !Route_C){// Starts the route the first time based on the keypress
					veh = World.GetClosestVehicle( Player.Character.Position, 25.00f );
					if(Exists(veh) && veh!=null) {
						Player.Character.Task.EnterVehicle(veh, VehicleSeat.Driver);
					}
					
					// Path nodes are loaded before the route blip is set, so the route to the
					// passenger can be plotted.
					Game.LoadAllPathNodes=true;
						
					Ped LefTBus_ = World.CreatePed(Passenger1C);
					LefTBus_.Heading = (float)107.4233;
					
					Blip Passenger_1 = LefTBus_.AttachBlip();
					Passenger_1.Name = "Passenger";
					// Only the first passenger's marker shows the route; the second marker is only
					// a plain marker.
					Passenger_1.RouteActive = true;
					
					// Blocking permanent events keeps the passenger waiting rather than reacting
					// to events around it.
					LefTBus_.BlockPermanentEvents = true;
					
					Ped RiGHtBus_ = World.CreatePed(Passenger2C);
					RiGHtBus_.Heading = (float)75.34761;
					
					Blip Passenger_2 = RiGHtBus_.AttachBlip();
					Passenger_2.Name = "Passenger";
					
					RiGHtBus_.BlockPermanentEvents = true;
					
					Route_C = true;
					Route_On = true;
					
					station = true;
					}
			}
		}
	}
}
