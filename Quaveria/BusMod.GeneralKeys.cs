/*
 * Key-down handlers that, while App_On is set, carry out the mod's player commands: they flip
 * display and feature flags, change traffic density, spawn or repair a vehicle, swap skins, switch
 * a vehicle-mounted camera and teleport to fixed points. Most branches only read or write fields
 * of the partial class, such as RaceOn, HeadingText, FinesOn, App1_On, App2_On, Cam1 and the
 * Route_A to Route_E flags, which other code reads. RouteFail_KeyDown maps a Left Shift key press
 * to a stored location through one of five lookup helpers, chosen by whichever route flag is set
 * first. BusStationA_KeyDown starts route A by spawning passengers, blips and a stop sign, and
 * sets Route_A so the route cannot be started twice.
 */
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class BusMod : GTA.Script
    {
        /// <summary>
        /// Flips RaceOn and RaceTextOn together, so both hold the same value after each press; the
        /// key does nothing while App_On is false.
        /// </summary>
        private void RacesOn_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == RacesOn && App_On)
            {
                if (!RaceOn)
                {
                    RaceOn = true;
                    RaceTextOn = true;
                }
                else if (RaceOn)
                {
                    RaceOn = false;
                    RaceTextOn = false;
                }
            }
        }

        /// <summary>
        /// One else-if chain picks the branch by key, so only the first matching setting runs; if
        /// two settings share a key, the earlier branch wins.
        /// </summary>
        private void General_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == Position)
            {
                if (App_On)
                {
                    if (!HeadingText)
                    {
                        HeadingText = true;
                    }
                    else if (HeadingText)
                    {
                        HeadingText = false;
                    }
                }
            }
            else if (e.Key == TrafficOff)
            {
                if (App_On)
                {
                    // Density 0 empties the streets of traffic cars and 1 restores the normal
                    // amount; neither branch keeps any other record of the traffic state.
                    World.CarDensity = 0f;
                    Game.DisplayText("Traffic Off");
                }
            }
            else if (e.Key == TrafficOn)
            {
                if (App_On)
                {
                    World.CarDensity = 1f;
                    Game.DisplayText("Traffic On");
                }
            }
            else if (e.Key == SpawnBus)
            {
                if (App_On)
                {
                    // The bus is created at the character's own position, turned to the
                    // character's heading and the character is warped into the driver seat;
                    // NoLongerNeeded then stops the script holding on to the vehicle.
                    if (Exists(Player.Character))
                    {
                        Vector3 characterPos = Player.Character.Position;
                        float characterHeading = Player.Character.Heading;

                        Vehicle busVehicle = World.CreateVehicle("BUS", characterPos);
                        busVehicle.Heading = characterHeading;
                        Player.Character.Task.WarpIntoVehicle(busVehicle, VehicleSeat.Driver);
                        busVehicle.NoLongerNeeded();
                    }
                }
            }
            else if (e.Key == Teleport)
            {
                if (App_On)
                {
                    if (Exists(Player.Character))
                    {
                        // The screen goes dark for 1000 ms before the move, and the area around
                        // BusStationA is loaded before the character is placed there.
                        Game.FadeScreenOut(1000, true);
                        World.LoadEnvironmentNow(BusStationA);
                        Player.Character.Position = BusStationA;
                        Game.FadeScreenIn(1000);
                    }
                }
            }
            else if (e.Key == Repair)
            {
                // Position and current vehicle are read before the App_On check, so this branch
                // reads the character even when the mod is off.
                Vector3 playerPos = Player.Character.Position;
                Vehicle playerVeh = Player.Character.CurrentVehicle;

                if (App_On)
                {
                    // The vehicle must be within 4 units of RepairShop: at a distance of 3.9 it is
                    // repaired and washed, at 4.0 nothing happens.
                    if (Exists(playerVeh) && playerVeh != null && playerPos.DistanceTo(RepairShop) < 4f)
                    {
                        Game.FadeScreenOut(1500, true);
                        playerVeh.Repair();
                        playerVeh.Wash();
                        Game.FadeScreenIn(1500);
                    }
                }
            }
            else if (e.Key == BusBomb)
            {
                Vehicle playerVeh = Player.Character.CurrentVehicle;

                if (App_On && Exists(playerVeh) && playerVeh != null)
                {
                    // This branch only sets App1_On and shows the message; whatever the flag
                    // triggers happens outside this handler.
                    App1_On = true;
                    Game.DisplayText("Speed-Bomb Activated! - Bomb Will Arm At 50mph");
                }
            }
            else if (e.Key == BusFrenzy)
            {
                Vehicle playerVeh = Player.Character.CurrentVehicle;

                if (App_On && Exists(playerVeh) && playerVeh != null)
                {
                    // Like the bomb key, this only sets App2_On, and only while the player is in a
                    // vehicle.
                    App2_On = true;
                    Game.DisplayText("Kill Frenzy Primed");
                }
            }
            else if (e.Key == Banter)
            {
                if (App_On && Exists(Player.Character))
                {
                    // The closest ped within 10 units is kept in the ped field, and after a 3000
                    // ms Wait, which holds up this script, it answers with the same speech line if
                    // it still exists.
                    Player.Character.SayAmbientSpeech("BUMP");
                    ped = World.GetClosestPed(Player.Character.Position, 10f);
                    Wait(3000);
                    if (Exists(ped) && ped != null)
                    {
                        ped.SayAmbientSpeech("BUMP");
                    }
                }
            }
            else if (e.Key == ChangeSkin)
            {
                Vector3 playerPosition = Player.Character.Position;

                // DistanceTo2D ignores height, so standing above or below ChangingRoom still
                // counts when within 5 units on the ground plane.
                if (App_On && playerPosition.DistanceTo2D(ChangingRoom) < 5f)
                {
                    Game.FadeScreenOut(3000);

                    // With no targeted ped the key toggles the player's look: a "PLAYER" model
                    // becomes BusDriver, and any other model gets the SavedSkin template back.
                    // With a targeted ped, that ped's skin is copied onto the player.
                    Ped targetedPed = Player.GetTargetedPed();

                    if (targetedPed == null)
                    {
                        if (Player.Model != "PLAYER")
                        {
                            Player.Skin.Template = SavedSkin;
                        }
                        else
                        {
                            Player.Model = BusDriver;
                        }
                    }
                    else
                    {
                        Player.Skin.Template = targetedPed.Skin;
                    }

                    Game.FadeScreenIn(2000);
                }
            }
            else if (e.Key == Fines)
            {
                if (App_On)
                {
                    if (!FinesOn)
                    {
                        FinesOn = true;
                        Game.DisplayText("Fine System Enabled", 7500);
                    }
                    else if (FinesOn)
                    {
                        FinesOn = false;
                        Game.DisplayText("Fine System Disabled", 7500);
                    }
                }
            }
            else if (e.Key == CameraOn)
            {
                Vehicle playerVeh = Player.Character.CurrentVehicle;

                // The condition lets the key switch an active camera off even when the player has
                // left the vehicle.
                if (App_On && (customCam.isActive || Exists(playerVeh) && playerVeh != null))
                {
                    // The same key switches the camera on and off; the character is hidden while
                    // the camera is on and shown again when it is turned off. Only switching it on
                    // needs a vehicle.
                    if (customCam.isActive)
                    {
                        customCam.Deactivate();
                        Player.Character.Visible = true;
                        Cam1 = false;
                        Game.DisplayText("Camera Disabled", 5000);
                    }
                    else
                    {
                        Nbone = Bone.Head;
                        // CamPosition only gives the hidden object's position at creation time,
                        // before it is attached.
                        CamOffset = new Vector3(-0.78F, 4.410004F, 0.95F);
                        CamRotation = new Vector3(0, 0, 0);
                        CamPosition = Player.Character.GetBonePosition(Nbone);
                        // The invisible object is attached to the vehicle at CamOffset, and the
                        // camera is attached to the object, so the view follows the vehicle rather
                        // than the character.
                        objCam = World.CreateObject("CJ_COK_LIGHT", CamPosition);
                        objCam.Visible = false;
                        objCam.AttachToVehicle(playerVeh, CamOffset, CamRotation);
                        objCam.NoLongerNeeded();
                        Function.Call("ATTACH_CAM_TO_OBJECT", customCam, objCam);
                        // Copying the current camera's FOV keeps the zoom the same when the view
                        // switches over.
                        customCam.FOV = Game.CurrentCamera.FOV;
                        customCam.Activate();
                        Cam1 = true;
                        Player.Character.Visible = false;
                        Game.DisplayText("Camera Enabled", 5000);
                    }
                }
            }
        }

        /// <summary>
        /// The TextFail key flips FailText and then falls through to the route lookup with that
        /// same key. Any other key is ignored unless Left Shift is held.
        /// </summary>
        private void RouteFail_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == TextFail)
            {
                if (App_On)
                {
                    if (!FailText)
                    {
                        FailText = true;
                    }
                    else if (FailText)
                    {
                        FailText = false;
                    }
                }
            }
            else if (!isKeyPressed(Keys.LShiftKey))
            {
                return;
            }

            if (App_On && FailText)
            {
                // Only the first set route flag in the order A to E is used, even if more than one
                // is set.
                if (Route_A)
                {
                    Vector3 positionA = GetPositionForKeyA(e.Key);

                    // The helpers return a zero vector for an unmatched key, so a zero length
                    // means no location; an entry stored at exactly the origin would be skipped
                    // the same way.
                    if (positionA.Length() == 0f)
                    {
                        return;
                    }

                    Game.FadeScreenOut(1000, true);
                    // Unlike the Teleport key, the character is moved before the environment is
                    // loaded, and the fade-in takes 2000 ms.
                    Player.Character.Position = positionA;
                    World.LoadEnvironmentNow(positionA);
                    Game.FadeScreenIn(2000);
                }
                else if (Route_B)
                {
                    Vector3 positionB = GetPositionForKeyB(e.Key);

                    if (positionB.Length() == 0f)
                    {
                        return;
                    }

                    Game.FadeScreenOut(1000, true);
                    Player.Character.Position = positionB;
                    World.LoadEnvironmentNow(positionB);
                    Game.FadeScreenIn(2000);
                }
                else if (Route_C)
                {
                    Vector3 positionC = GetPositionForKeyC(e.Key);

                    if (positionC.Length() == 0f)
                    {
                        return;
                    }

                    Game.FadeScreenOut(1000, true);
                    Player.Character.Position = positionC;
                    World.LoadEnvironmentNow(positionC);
                    Game.FadeScreenIn(2000);
                }
                else if (Route_D)
                {
                    Vector3 positionD = GetPositionForKeyD(e.Key);

                    if (positionD.Length() == 0f)
                    {
                        return;
                    }

                    Game.FadeScreenOut(1000, true);
                    Player.Character.Position = positionD;
                    World.LoadEnvironmentNow(positionD);
                    Game.FadeScreenIn(2000);
                }
                else if (Route_E)
                {
                    Vector3 positionE = GetPositionForKeyE(e.Key);

                    if (positionE.Length() == 0f)
                    {
                        return;
                    }

                    Game.FadeScreenOut(1000, true);
                    Player.Character.Position = positionE;
                    World.LoadEnvironmentNow(positionE);
                    Game.FadeScreenIn(2000);
                }
            }
        }

        /// <summary>
        /// Scans LocationsA in order and returns the first entry whose Key matches, so duplicates
        /// after it are never reached; an empty list or a missing key gives the zero vector.
        /// </summary>
        private GTA.Vector3 GetPositionForKeyA(Keys key)
        {
            for (int i = 0; i < LocationsA.Count; i++)
            {
                if (LocationsA[i].Key == key)
                {
                    return LocationsA[i].Position;
                }
            }

            // Return a default value if the key is not found.
            return new GTA.Vector3();
        }

        /// <summary>
        /// Same first-match scan as GetPositionForKeyA, over LocationsB.
        /// </summary>
        private GTA.Vector3 GetPositionForKeyB(Keys key)
        {
            for (int i = 0; i < LocationsB.Count; i++)
            {
                if (LocationsB[i].Key == key)
                {
                    return LocationsB[i].Position;
                }
            }

            // Return a default value if the key is not found.
            return new GTA.Vector3();
        }

        /// <summary>
        /// Same first-match scan, over LocationsC.
        /// </summary>
        private GTA.Vector3 GetPositionForKeyC(Keys key)
        {
            for (int i = 0; i < LocationsC.Count; i++)
            {
                if (LocationsC[i].Key == key)
                {
                    return LocationsC[i].Position;
                }
            }

            // Return a default value if the key is not found.
            return new GTA.Vector3();
        }

        /// <summary>
        /// Same first-match scan, over LocationsD.
        /// </summary>
        private GTA.Vector3 GetPositionForKeyD(Keys key)
        {
            for (int i = 0; i < LocationsD.Count; i++)
            {
                if (LocationsD[i].Key == key)
                {
                    return LocationsD[i].Position;
                }
            }

            // Return a default value if the key is not found.
            return new GTA.Vector3();
        }

        /// <summary>
        /// Same first-match scan, over LocationsE.
        /// </summary>
        private GTA.Vector3 GetPositionForKeyE(Keys key)
        {
            for (int i = 0; i < LocationsE.Count; i++)
            {
                if (LocationsE[i].Key == key)
                {
                    return LocationsE[i].Position;
                }
            }

            // Return a default value if the key is not found.
            return new GTA.Vector3();
        }

        private void BusStationA_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == StartRoute)
            {
                Vector3 playerPosition = Player.Character.Position;

                // A route can only start within 4 units of BusStationA, and not again while it runs.
                if (App_On && playerPosition.DistanceTo(BusStationA) < 4f && !Route_A)
                {
                    // The closest vehicle within 25 units is stored in veh and the player is given
                    // a task to enter it as driver, which takes time rather than happening at
                    // once; if there is no vehicle, the route still starts.
                    veh = World.GetClosestVehicle(Player.Character.Position, 25f);

                    if (Exists(veh) && veh != null)
                    {
                        Player.Character.Task.EnterVehicle(veh, VehicleSeat.Driver);
                    }

                    // All path nodes are loaded before the first passenger's blip is given an
                    // active route.
                    Game.LoadAllPathNodes = true;
                    // Two passengers are spawned from Passenger1 and Passenger2 with fixed
                    // headings; these are local variables, so only their blips and the game keep
                    // track of them.
                    GTA.Ped passenger1 = World.CreatePed(Passenger1);
                    passenger1.Heading = 145f;
                    GTA.Ped passenger2 = World.CreatePed(Passenger2);
                    passenger2.Heading = 75.0477f;
                    // Only the first passenger's blip shows a route. BlockPermanentEvents on both
                    // keeps them from reacting to ordinary events while they wait.
                    GTA.Blip blip1 = passenger1.AttachBlip();
                    blip1.RouteActive = true;
                    blip1.Name = "Passenger";
                    passenger1.BlockPermanentEvents = true;
                    GTA.Blip blip2 = passenger2.AttachBlip();
                    blip2.Name = "Passenger";
                    passenger2.BlockPermanentEvents = true;
                    // The stop sign object is kept in the sign field at BusSign with a fixed
                    // heading.
                    sign = World.CreateObject("BM_busstop_SIGN_5", BusSign);
                    sign.Heading = 178.1287f;
                    // Route_A makes the start check above fail on later presses; Route_On and
                    // station are flags read elsewhere.
                    Route_A = true;
                    Route_On = true;
                    station = true;
                }
            }
        }
    }
}
