using System.Windows.Forms;
using GTA;

namespace Quaveria
{public partial class BusMod : Script
{
//Station E
void BusStationE_KeyDown(object sender, GTA.KeyEventArgs e)   
{if (e.Key == StartRoute)
   {if(App_On==true&&!Route_E)if(Player.Character.Position.DistanceTo(BusStationE)<4)
      {//Getting into bus
       // Any vehicle within 25 units is taken, not only a bus; when none is found the player stays
       // outside, but the passengers, sign and route flags are still set up.
       veh=World.GetClosestVehicle(Player.Character.Position,25);
       if(Exists(veh)&&veh!=null)
         Player.Character.Task.EnterVehicle(veh,VehicleSeat.Driver);
       //Loading all nodes for peds
       Game.LoadAllPathNodes=true;
       //Create and set-up a new Ped
       Ped Passenger1 = World.CreatePed(P1Stop1E);
       Passenger1.Heading = P1Stop1EH;
       Blip Pass01 = Passenger1.AttachBlip();
       // Only the first passenger's marker draws a route, so the map path leads to one waiting
       // spot.
       Pass01.RouteActive = true;
       Pass01.Name="Passenger";
       Passenger1.BlockPermanentEvents=true;
       //Create and set-up a new Ped
       Ped Passenger2 = World.CreatePed(P2Stop1E);
       Passenger2.Heading = P2Stop1EH;
       Blip Pass02 = Passenger2.AttachBlip();
       Pass02.Name="Passenger";
       Passenger2.BlockPermanentEvents=true;
       //Create stop sign 1
       sign1=World.CreateObject("BM_busstop_SIGN_5",BusStop1E);
       sign1.Heading= BStop1EH;
       // These flags are set even if no vehicle was entered, so other handlers see the route as
       // running.
       Route_E=true;
       Route_On=true;
       station=true;
      }
   }
}
}
}
