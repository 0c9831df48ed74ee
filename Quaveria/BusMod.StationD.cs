using System.Windows.Forms;
using GTA;

namespace Quaveria
{
    public partial class BusMod : Script
    {
        /// <summary>
        /// Key handler that starts route D: it only acts when the start key is pressed, the mod is
        /// on, route D is not already running and the player is within 4 m of the depot.
        /// </summary>
        void BusStationD_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == StartRoute)
            {
                // definicja zmiennej

                Vector3 Player_Pos = Player.Character.Position; // pozycja gracza

                if (App_On && !Route_D)
                {
                    if (Player_Pos.DistanceTo(BusStationD) < 4.0f)
                    { 
                        
                        // szukanie pojazdu jako "veh" w odległości 25m

                        veh = World.GetClosestVehicle(Player.Character.Position, 25);
                                      
                        // The vehicle search may find nothing within 25 m. The passenger, blip and
                        // sign are still created in that case.
                        if (Exists(veh) && veh != null)
                        {  
                            // (player character) zajmij (miejsce:-1 = kierowca) pojazdu (veh)
                            Player.Character.Task.EnterVehicle(veh, VehicleSeat.Driver);
                        }

                        // załaduj wszystkie węzły ścieżek
                        Game.LoadAllPathNodes = true;

                        // spawn pasażera                  
                        Ped Ped1 = World.CreatePed(Passenger1D);
                        Ped1.Heading = 159.36f;

                        // zaznacz na minimapie miejsce docelowe
                        Blip PedBlip1 = Ped1.AttachBlip();
                        // The route marker on the minimap leads to the passenger, since the blip
                        // is attached to Ped1.
                        PedBlip1.RouteActive = true;
                        PedBlip1.Name = "Passenger";
                        // Stops the passenger reacting to world events, so it stays waiting.
                        Ped1.BlockPermanentEvents = true;

                        // spawn znacznika na podstawie modelu w obiekcie 
                        sign1 = World.CreateObject("BM_busstop_SIGN_5", BusStop1D);
                        sign1.Heading = 196.4441f;
                        // Sets the route D, route and station flags after the passenger and sign
                        // exist.
                        Route_D = true;
                        Route_On = true; 
                        station = true;
                    }
                }
            }
        }
    }
}
