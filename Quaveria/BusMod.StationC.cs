/*
 * Starts bus route C when the start key is pressed within 4 units of station C: the player boards
 * the closest vehicle within 25 units, two blipped passengers spawn, and route flags are set.
 */
using GTA;

namespace Quaveria
{
	public partial class BusMod : Script
	{
		void BusStationC_KeyDown(object sender, GTA.KeyEventArgs e)
		{
			if(e.Key==StartRoute){
				
				Vector3 Player_Position = Player.Character.Position;
				
				// Route_C is set at the end, so later presses do nothing.
				if(App_On && Player_Position.DistanceTo(BusStationC) < 4.00f && !Route_C){// Starts the route the first time based on the keypress
					veh = World.GetClosestVehicle( Player.Character.Position, 25.00f );
					if(Exists(veh) && veh!=null) {
						Player.Character.Task.EnterVehicle(veh, VehicleSeat.Driver);
					}
					
					Game.LoadAllPathNodes=true;
						
					Ped passenger1 = World.CreatePed(Passenger1C);
					passenger1.Heading = 107.4233f;
					
					Blip blip1 = passenger1.AttachBlip();
					blip1.Name = "Passenger";
					// Only the first passenger's blip gets a GPS route.
					blip1.RouteActive = true;
					
					passenger1.BlockPermanentEvents = true;
					
					Ped passenger2 = World.CreatePed(Passenger2C);
					passenger2.Heading = 75.34761f;
					
					Blip blip2 = passenger2.AttachBlip();
					blip2.Name = "Passenger";
					
					passenger2.BlockPermanentEvents = true;
					
					// Marks the route as running.
					Route_C = true;
					Route_On = true;
					
					station = true;
					}
			}
		}
	}
}
