using GTA;

namespace Quaveria {
	public partial class BusMod : Script {
		/// <summary>
		/// Starts route B only when the start key is pressed, the app is on and the player is
		/// within 4 units of bus station B, and route B is not already running.
		/// </summary>
		private void BusStationB_KeyDown(object sender, GTA.KeyEventArgs e) {
			if (e.Key == StartRoute) {
				var playerPosition = Player.Character.Position;
				if (App_On && playerPosition.DistanceTo(BusStationB) < 4f && !Route_B) {
					veh = World.GetClosestVehicle(Player.Character.Position, 25f);
					if (Exists(veh) && veh != null) {
						Player.Character.Task.EnterVehicle(veh, VehicleSeat.Driver);
					}

					// Path nodes are loaded before the passenger's blip gets an active route.
					Game.LoadAllPathNodes = true;
					Ped passenger1 = World.CreatePed(Passenger1B);
					passenger1.Heading = 335.9583f;
					Blip ped_blip = passenger1.AttachBlip();
					ped_blip.Name = "Passenger";
					ped_blip.RouteActive = true;

					// Keeps the passenger from reacting to world events while waiting.
					passenger1.BlockPermanentEvents = true;

					// Set flags
					Route_B = true;
					Route_On = true;
					station = true;
				}
			}
		}
	}
}
