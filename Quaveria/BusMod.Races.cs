/*
 * Sets up and starts a bus race against three AI-driven buses when one of ten race keys is
 * pressed. Race_KeyDown matches the key against Race1 to Race9 and Race0 and runs one branch. Each
 * branch spawns three opposing buses with drivers and then the player's bus, warps the player in
 * behind a screen fade, and builds a drive-to-finish task sequence for each driver. It then places
 * a finish-flag object with a route blip and runs a countdown. The sequences start, and that
 * route's RaceN_On flag is set, only if all three drivers and the player's bus still exist once
 * the countdown ends. The vehicle, driver, task, flag-object and blip fields are shared by all
 * branches and are overwritten by each setup.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class BusMod : Script
    {
        
        #region Races
        /// <summary>
        /// Handles one key press from start to finish: it chooses a route, spawns everything,
        /// counts down and starts the drivers within this one call. Each Wait comes from the Script
        /// base, which adds its argument to Game.clock, so the whole countdown has run by the time
        /// the handler returns.
        /// </summary>
        private void Race_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // The keys are tested in the order Race1 to Race9 and then Race0 in an else-if chain,
            // so one press runs at most one branch. If two of these key fields held the same key,
            // only the earlier branch would run for it.
            if (e.Key == Race1)
            {
                // Nothing is created unless App_On and RaceOn are both set and the player's
                // character exists. Exists from the Script base is false both for null and for an
                // entity whose exists flag is off. A press that fails this test is ignored without
                // any message.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    // Traffic density is set to zero before any bus is spawned, and this branch
                    // does not change it again.
                    World.CarDensity = 0.0f;
                    // The first opponent uses model BUS1 at BusA and is stored in the shared field
                    // veh1, which every branch reuses and overwrites.
                    veh1 = World.CreateVehicle(BUS1, BusA);
                    // If the new vehicle fails Exists, whether it is null or not present in the
                    // world, the branch returns at once. At that point nothing else has been
                    // spawned and the screen has not been faded.
                    if (Exists(veh1))
                    {
                        // Heading is in degrees. The three opponents on this route face 161.5206,
                        // 163.1386 and 162.4922, within 1.618 degrees of one another (163.1386 −
                        // 161.5206), while the player's bus is given 147.8629 further down.
                        veh1.Heading = 161.5206f;
                        // The driver seat of the new bus is read first. A driver is created only
                        // when that seat is empty, so a ped already found there is kept as the
                        // racer.
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            // A new ped of model RaceDriver is put in the driver seat. The blip
                            // named "Bus1" is attached only on this path, so a bus whose seat was
                            // already filled gets no blip.
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            // If the driver could not be created, veh1 is cleared and the branch
                            // stops before the second bus is made.
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            // When the seat already holds Player, both veh1 and pedDriver1 are
                            // cleared and the setup ends, so the race never uses that bus.
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // Without the first bus there is no race. The branch ends before any
                        // driver step and before the other buses are created.
                        return;
                    }
                    // The second opponent goes through the same steps with BUS2 at BusB and the
                    // fields veh2 and pedDriver2. Its blip, when one is attached, is named "Bus2".
                    veh2 = World.CreateVehicle(BUS2, BusB);
                    if (Exists(veh2))
                    {
                        // The second bus is turned 1.618 degrees further than the first (163.1386
                        // against 161.5206).
                        veh2.Heading = 163.1386f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            // A return here happens after the first bus has already been made and
                            // stored in veh1.
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            // As with the first bus, finding Player in the driver seat clears this
                            // bus's two fields and ends the setup.
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third opponent follows the same pattern with BUS3 at BusC and fills veh3
                    // and pedDriver3. The player's bus is created only after all three opponents
                    // have passed their checks.
                    veh3 = World.CreateVehicle(BUS3, BusC);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 162.4922f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus is held only in this local. It is tested with Exists once
                    // made and again in the start check after the countdown.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer);
                    // Without the player's bus the race is abandoned too. The screen is faded out
                    // only now, once all four buses exist, so no abandoned setup leaves it dark. It
                    // comes back only after the start area has loaded, so the teleport is not seen.
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    // The player's bus is turned to 147.8629 degrees after the fade begins and
                    // before the player is warped into it.
                    veh4.Heading = 147.8629f;

                    // The warp puts the player's character in the driver seat of veh4. Unlike the
                    // opponents, this bus gets no blip and no driver check.
                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    World.LoadEnvironmentNow(BusPlayer);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Each racer's sequence has two steps: drive veh1 to FinishLine at RaceSpeed,
                    // then wait 8000 ms. The sequence is only built here and is not run until the
                    // start check after the countdown.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine, RaceSpeed);
                    // The 8000 ms wait is the second step of the sequence, so it begins only once
                    // the DriveTo step has ended.
                    Race1Task.AddTask.Wait(8000);
                    // The doors are set to DoorLock.None, so this bus is not locked during the
                    // race.
                    veh1.DoorLock = GTA.DoorLock.None;
                    // Of the five proof flags, only the fourth is set true and the other four are
                    // set false.
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    // The driver is made not invincible, cannot be thrown through the windscreen,
                    // and may be knocked off a bike. The other two drivers get the same three
                    // settings, and the player's character gets the last two further down.
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    // Path-node loading is switched on before any DriveTo sequence is performed.
                    // It is set again after each racer and for the player, always to true, so its
                    // value after setup is the same whichever of these lines runs last.
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    // Racer two gets the same two-step sequence and settings, with only its bus
                    // veh2 and driver pedDriver2 changed. All three racers share FinishLine and
                    // RaceSpeed, so they head for one point with one speed setting.
                    Race2Task.AddTask.DriveTo(veh2, FinishLine, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    // Racer three completes the set. Race1Task, Race2Task and Race3Task are shared
                    // fields that every branch replaces with new sequences.
                    Race3Task.AddTask.DriveTo(veh3, FinishLine, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    // The third bus gets the same proof flags as the other two, so all three
                    // opponents are set up identically apart from bus, driver and start point.
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    // The player's character receives only the windscreen and bike settings. Its
                    // invincibility is not touched here, unlike the three AI drivers.
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine);
                    // A flag object is placed at FinishLine and turned to 181.2605 degrees. The
                    // object and its blip are kept in the shared fields obj and theblip.
                    obj.Heading = 181.2605f;

                    // The finish blip is attached to the flag object rather than to a bare
                    // coordinate.
                    theblip = obj.AttachBlip();
                    // RouteActive turns on the route to this blip. The icon, the name "FinishLine"
                    // and the friendly setting are the same on all ten routes.
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The countdown begins 2000 ms after the flag is placed and then shows one
                    // number every 1000 ms: 10 at +2000 ms, 9 at +3000 ms, and so on down to 1 at
                    // +11000 ms, with GO at +12000 ms.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    // From 5 down to 1, each number comes with the same keypad-tone call, five
                    // tones in all. There is no tone for 10 to 6 or for GO.
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    // The start check follows right after GO. Each of the three drivers and the
                    // player's bus must pass Exists, whose own null test also covers the != null
                    // test beside it. If any of them fails, no sequence starts and Race1_On is
                    // left unchanged.
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        // Each driver is set to block permanent events, has all current tasks
                        // cleared, is told to keep its task, and only then starts its sequence.
                        // Clearing first means no earlier task of that driver is still active when
                        // the sequence is handed over.
                        pedDriver1.Task.ClearAll();
                        // AlwaysKeepTask is set before PerformSequence, so the setting is already
                        // in place when the sequence is given.
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // Performing the sequence is what sets this bus moving: first the DriveTo
                        // to FinishLine, then the 8000 ms wait.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        // The three drivers are started in order 1, 2, 3 within this same call,
                        // with no Wait between them, so no game time passes between the three
                        // starts.
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        // The third driver receives exactly the same four steps in the same order
                        // as the first two.
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race1_On is set only here, after all three sequences have been given, so
                        // it becomes true only for a route 1 race whose drivers were all started.
                        Race1_On = true;
                    }
                }
            }
            else if (e.Key == Race2)
            {
                // Route 2 repeats route 1's steps with its own points: BusA2, BusB2 and BusC2 for
                // the opponents, BusPlayer2 for the player, FinishLine2 as the goal, and Race2_On
                // as its flag.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    // As on every route, traffic density is set to zero before the first bus is
                    // created.
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA2);
                    if (Exists(veh1))
                    {
                        // The opponents on this route face 337.8463, 337.1227 and 332.9704 degrees
                        // and the player 333.5453. The first two differ by about 0.72 degrees and
                        // the third turns about 4.88 degrees from the first.
                        veh1.Heading = 337.8463f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                // Returning here leaves veh2, veh3 and the player's bus not yet
                                // created for this route.
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The second bus is spawned only after the first bus and its driver have
                    // passed every check above.
                    veh2 = World.CreateVehicle(BUS2, BusB2);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 337.1227f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third opponent on route 2 starts at BusC2. Its creation and driver
                    // checks match the two buses before it.
                    veh3 = World.CreateVehicle(BUS3, BusC2);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 332.9704f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // On this route the player's bus spawns at BusPlayer2 and is kept only in a
                    // local, unlike the opponents' fields.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer2);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    // The player's bus is turned to 333.5453 degrees while the screen is dark.
                    veh4.Heading = 333.5453f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The environment is loaded around BusPlayer2, the player's start, and not
                    // around the opponents' points.
                    World.LoadEnvironmentNow(BusPlayer2);
                    Game.FadeScreenIn();

                    //Racer 1

                    Race1Task = new GTA.TaskSequence();
                    // All three route 2 sequences use FinishLine2 in place of FinishLine.
                    // Everything else in the sequence (RaceSpeed, then 8000 ms) is unchanged.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine2, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    // As on route 1, the path-node setting is true before the drivers are given
                    // their sequences.
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine2, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine2, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine2);
                    // The route 2 flag faces 94.73975 degrees.
                    obj.Heading = 94.73975f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // Each Wait adds its milliseconds to Game.clock through the Script base, so
                    // the clock stands 12000 ms later when GO appears than when this countdown
                    // began.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    // The route 2 start check is the same four-way Exists test. A bus or driver
                    // lost during the 12 s countdown stops the start.
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first driver's route 2 sequence starts only once its earlier tasks
                        // have been cleared.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race2_On is set only when all three route 2 drivers have been given
                        // their sequences.
                        Race2_On = true;
                    }
                }
            }
            else if (e.Key == Race3)
            {
                // Route 3 uses BusA3, BusB3 and BusC3, BusPlayer3, FinishLine3 and Race3_On, and
                // otherwise runs route 1's steps.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA3);
                    if (Exists(veh1))
                    {
                        // The opponents face 285.9023, 285.2054 and 286.3279 degrees and the
                        // player 285.5479, all within about 1.13 degrees of one another.
                        veh1.Heading = 285.9023f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            // A RaceDriver ped is created only when the first bus's driver seat is
                            // empty, the same rule as on every route.
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            // Clearing veh1 and pedDriver1 here means the fields for this bus end
                            // up null after the return.
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB3);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 285.2054f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third bus is the last opponent checked before the player's bus is made.
                    veh3 = World.CreateVehicle(BUS3, BusC3);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 286.3279f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus spawns at BusPlayer3, and a failure to spawn it ends route
                    // 3 before any fade.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer3);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 285.5479f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The world around BusPlayer3 is loaded before the fade-in.
                    World.LoadEnvironmentNow(BusPlayer3);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Route 3 drivers head for FinishLine3 at RaceSpeed and wait 8000 ms once that
                    // step ends.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine3, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine3, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine3, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine3);
                    // The route 3 flag faces 89.69717 degrees.
                    obj.Heading = 89.69717f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The route 3 countdown follows the same 2000 ms lead and ten 1000 ms steps.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first route 3 driver begins its sequence first, followed by the
                        // second and third in the same call.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race3_On marks a route 3 start only after the three PerformSequence
                        // calls.
                        Race3_On = true;
                    }
                }
            }
            else if (e.Key == Race4)
            {
                // Route 4 spawns at BusA4, BusB4, BusC4 and BusPlayer4, races to FinishLine4 and
                // sets Race4_On.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA4);
                    if (Exists(veh1))
                    {
                        // All four route 4 headings lie between 179.2224 and 179.5686 degrees, a
                        // spread of about 0.35 degrees.
                        veh1.Heading = 179.2727f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            // As elsewhere, the "Bus1" blip is attached only to a bus whose driver
                            // this code created.
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // A missing first bus ends route 4 before anything else is spawned.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB4);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 179.5686f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third opponent starts at BusC4.
                    veh3 = World.CreateVehicle(BUS3, BusC4);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 179.2995f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus spawns at BusPlayer4 once the three opponents exist.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer4);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 179.2224f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The area around BusPlayer4 is loaded while the screen is dark.
                    World.LoadEnvironmentNow(BusPlayer4);
                    Game.FadeScreenIn();

                    //Racer 1

                    Race1Task = new GTA.TaskSequence();
                    // Route 4 sequences drive to FinishLine4 and then wait 8000 ms.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine4, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine4, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine4, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine4);
                    // The route 4 flag faces 60.91287 degrees, roughly 118 degrees off the buses'
                    // starting heading.
                    obj.Heading = 60.91287f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The countdown timings match every other route: 10 at +2000 ms and GO at
                    // +12000 ms.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // Route 4 drivers are started only after the start check has passed.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race4_On is set after the third driver starts.
                        Race4_On = true;
                    }
                }
            }
            else if (e.Key == Race5)
            {
                // Route 5 uses BusA5, BusB5, BusC5, BusPlayer5 and FinishLine5, with the same four
                // headings as route 1, and sets Race5_On.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA5);
                    if (Exists(veh1))
                    {
                        // These headings, 161.5206, 163.1386, 162.4922 and later 147.8629, are
                        // exactly route 1's values applied at route 5's spawn points.
                        veh1.Heading = 161.5206f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // Route 5 ends here if its first bus could not be created.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB5);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 163.1386f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third route 5 opponent starts at BusC5.
                    veh3 = World.CreateVehicle(BUS3, BusC5);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 162.4922f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus for route 5 spawns at BusPlayer5.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer5);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 147.8629f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The environment around BusPlayer5 is loaded between fade-out and fade-in.
                    World.LoadEnvironmentNow(BusPlayer5);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Route 5 sequences target FinishLine5.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine5, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine5, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine5, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine5);
                    // The route 5 flag faces 0.9737766 degrees, unlike route 1's 181.2605, even
                    // though the buses start with the same headings.
                    obj.Heading = 0.9737766f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // Route 5 shows the same ten numbers and GO at the same intervals.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // Each route 5 driver gets its sequence only after block, clear and
                        // keep-task have been set.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race5_On is set once all three route 5 drivers have started.
                        Race5_On = true;
                    }
                }
            }
            else if (e.Key == Race6)
            {
                // Route 6 spawns at BusA6, BusB6, BusC6 and BusPlayer6, races to FinishLine6 and
                // sets Race6_On.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA6);
                    if (Exists(veh1))
                    {
                        // The opponents face 139.2396, 139.6933 and 139.2317 degrees and the
                        // player 138.2021, a spread of about 1.49 degrees.
                        veh1.Heading = 139.2396f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // Without the first bus, route 6 stops here.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB6);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 139.6933f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third route 6 opponent starts at BusC6.
                    veh3 = World.CreateVehicle(BUS3, BusC6);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 139.2317f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's route 6 bus spawns at BusPlayer6.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer6);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 138.2021f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The world is loaded around BusPlayer6 before the screen returns.
                    World.LoadEnvironmentNow(BusPlayer6);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Route 6 drivers head for FinishLine6.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine6, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine6, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine6, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine6);
                    // The route 6 flag faces 1.200997 degrees.
                    obj.Heading = 1.200997f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The route 6 countdown takes 12000 ms of game clock from its first Wait to
                    // GO.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first route 6 driver starts its sequence here.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race6_On is set only when the start check has passed.
                        Race6_On = true;
                    }
                }
            }
            else if (e.Key == Race7)
            {
                // Route 7 uses BusA7, BusB7, BusC7, BusPlayer7 and FinishLine7, and sets Race7_On.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA7);
                    if (Exists(veh1))
                    {
                        // The opponents face 89.83516, 88.79082 and 90.17755 degrees and the
                        // player 90.04483, about 1.39 degrees apart at most.
                        veh1.Heading = 89.83516f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // A missing first bus ends route 7 at this point.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB7);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 88.79082f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third route 7 opponent starts at BusC7.
                    veh3 = World.CreateVehicle(BUS3, BusC7);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 90.17755f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's route 7 bus spawns at BusPlayer7.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer7);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 90.04483f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The area around BusPlayer7 is loaded before the fade-in.
                    World.LoadEnvironmentNow(BusPlayer7);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Route 7 sequences drive to FinishLine7.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine7, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine7, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine7, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine7);
                    // The route 7 flag faces 337.7388 degrees.
                    obj.Heading = 337.7388f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The route 7 countdown uses the same numbers, tones and intervals as the
                    // others.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first route 7 driver is started here.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race7_On is set after all three route 7 drivers have been started.
                        Race7_On = true;
                    }
                }
            }
            else if (e.Key == Race8)
            {
                // Route 8 spawns at BusA8, BusB8, BusC8 and BusPlayer8, races to FinishLine8 and
                // sets Race8_On.
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, BusA8);
                    if (Exists(veh1))
                    {
                        // The opponents face 180.7743, 180.2224 and 180.2067 degrees and the
                        // player 180.1782, within about 0.6 degrees.
                        veh1.Heading = 180.7743f;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // Without the first bus, route 8 returns before anything else is made.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, BusB8);
                    if (Exists(veh2))
                    {
                        veh2.Heading = 180.2224f;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third route 8 opponent starts at BusC8.
                    veh3 = World.CreateVehicle(BUS3, BusC8);
                    if (Exists(veh3))
                    {
                        veh3.Heading = 180.2067f;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's route 8 bus spawns at BusPlayer8.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, BusPlayer8);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = 180.1782f;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The world around BusPlayer8 is loaded while the screen is faded.
                    World.LoadEnvironmentNow(BusPlayer8);
                    Game.FadeScreenIn();

                    //Racer 1

                    Race1Task = new GTA.TaskSequence();
                    // Route 8 drivers aim for FinishLine8.
                    Race1Task.AddTask.DriveTo(veh1, FinishLine8, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, FinishLine8, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, FinishLine8, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", FinishLine8);
                    // The route 8 flag faces 269.2607 degrees.
                    obj.Heading = 269.2607f;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The route 8 countdown follows the same timing as every route.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first route 8 driver is started here.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race8_On is set only after the three route 8 drivers have been started.
                        Race8_On = true;
                    }
                }
            }
            else if (e.Key == Race9)
            {
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    // Route 9 builds its four start points and its finish from separate X, Y and Z
                    // fields each time the key is pressed. A change to those fields takes effect
                    // on the next press.
                    Vector3 RaceBus1 = new Vector3(RaceBusA1X, RaceBusA1Y, RaceBusA1Z);
                    Vector3 RaceBus2 = new Vector3(RaceBusA2X, RaceBusA2Y, RaceBusA2Z);
                    Vector3 RaceBus3 = new Vector3(RaceBusA3X, RaceBusA3Y, RaceBusA3Z);
                    Vector3 RacePlayer = new Vector3(RaceBusAPX, RaceBusAPY, RaceBusAPZ);
                    // The finish point for route 9 comes from FinishAX, FinishAY and FinishAZ, and
                    // all three racers and the flag use it.
                    Vector3 TheFinish = new Vector3(FinishAX, FinishAY, FinishAZ);
                    // Traffic density is zeroed only after the five points have been built.
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, RaceBus1);
                    if (Exists(veh1))
                    {
                        // Route 9 headings come from fields as well: RaceBusA1H, RaceBusA2H and
                        // RaceBusA3H for the opponents and RaceBusAPH for the player.
                        veh1.Heading = RaceBusA1H;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // Returning here stops route 9 with only the local vectors built and no
                        // bus created.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, RaceBus2);
                    if (Exists(veh2))
                    {
                        veh2.Heading = RaceBusA2H;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third route 9 opponent spawns at the RaceBus3 point built above.
                    veh3 = World.CreateVehicle(BUS3, RaceBus3);
                    if (Exists(veh3))
                    {
                        veh3.Heading = RaceBusA3H;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus spawns at RacePlayer, and that same point is used for the
                    // environment load below.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, RacePlayer);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = RaceBusAPH;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The environment is loaded around RacePlayer, the local point built from the
                    // RaceBusAP fields.
                    World.LoadEnvironmentNow(RacePlayer);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // Route 9 sequences drive to TheFinish, the local point built from the FinishA
                    // fields.
                    Race1Task.AddTask.DriveTo(veh1, TheFinish, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, TheFinish, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, TheFinish, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", TheFinish);
                    // The route 9 flag heading is read from FlagHeadingA rather than written into
                    // the code.
                    obj.Heading = FlagHeadingA;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;

                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The route 9 countdown matches the fixed routes: 12000 ms from the first Wait
                    // to GO.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first route 9 driver starts here once the start check has passed.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Race9_On is set for a route 9 start.
                        Race9_On = true;
                    }
                }
            }
            else if (e.Key == Race0)
            {
                if (App_On && RaceOn && Exists(Player.Character))
                {
                    // Key Race0 runs the second field-driven route, built from the RaceBusB and
                    // FinishB coordinate fields in the same way route 9 uses the A fields.
                    Vector3 RaceBus1 = new Vector3(RaceBusB1X, RaceBusB1Y, RaceBusB1Z);
                    Vector3 RaceBus2 = new Vector3(RaceBusB2X, RaceBusB2Y, RaceBusB2Z);
                    Vector3 RaceBus3 = new Vector3(RaceBusB3X, RaceBusB3Y, RaceBusB3Z);
                    Vector3 RacePlayer = new Vector3(RaceBusBPX, RaceBusBPY, RaceBusBPZ);
                    // The route 0 finish comes from FinishBX, FinishBY and FinishBZ.
                    Vector3 TheFinish = new Vector3(FinishBX, FinishBY, FinishBZ);
                    World.CarDensity = 0.0f;
                    veh1 = World.CreateVehicle(BUS1, RaceBus1);
                    if (Exists(veh1))
                    {
                        // Route 0 headings are read from RaceBusB1H, RaceBusB2H, RaceBusB3H and,
                        // for the player, RaceBusBPH.
                        veh1.Heading = RaceBusB1H;
                        pedDriver1 = veh1.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver1))
                        {
                            pedDriver1 = veh1.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip00 = veh1.AttachBlip();
                            blip00.Name = "Bus1";
                            if (!Exists(pedDriver1))
                            {
                                veh1 = null;
                                return;
                            }
                        }
                        else if (pedDriver1 == Player)
                        {
                            veh1 = null;
                            pedDriver1 = null;
                            return;
                        }
                    }
                    else
                    {
                        // A missing first bus ends the Race0 branch here.
                        return;
                    }
                    veh2 = World.CreateVehicle(BUS2, RaceBus2);
                    if (Exists(veh2))
                    {
                        veh2.Heading = RaceBusB2H;
                        pedDriver2 = veh2.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver2))
                        {
                            pedDriver2 = veh2.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip01 = veh2.AttachBlip();
                            blip01.Name = "Bus2";
                            if (!Exists(pedDriver2))
                            {
                                veh2 = null;
                                return;
                            }
                        }
                        else if (pedDriver2 == Player)
                        {
                            veh2 = null;
                            pedDriver2 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The third opponent spawns at the RaceBus3 point built from the B fields.
                    veh3 = World.CreateVehicle(BUS3, RaceBus3);
                    if (Exists(veh3))
                    {
                        veh3.Heading = RaceBusB3H;
                        pedDriver3 = veh3.GetPedOnSeat(GTA.VehicleSeat.Driver);
                        if (!Exists(pedDriver3))
                        {
                            pedDriver3 = veh3.CreatePedOnSeat(GTA.VehicleSeat.Driver, RaceDriver);
                            Blip blip02 = veh3.AttachBlip();
                            blip02.Name = "Bus3";
                            if (!Exists(pedDriver3))
                            {
                                veh3 = null;
                                return;
                            }
                        }
                        else if (pedDriver3 == Player)
                        {
                            veh3 = null;
                            pedDriver3 = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The player's bus for this route spawns at the B-field player point.
                    GTA.Vehicle veh4 = World.CreateVehicle(BUS4, RacePlayer);
                    if (!Exists(veh4))
                    {
                        return;
                    }
                    Game.FadeScreenOut();
                    veh4.Heading = RaceBusBPH;

                    Player.Character.Task.WarpIntoVehicle(veh4, GTA.VehicleSeat.Driver);

                    // The environment is loaded at the B-field player point before the fade-in.
                    World.LoadEnvironmentNow(RacePlayer);
                    Game.FadeScreenIn();

                    //Racer 1
                    Race1Task = new GTA.TaskSequence();
                    // The sequences in this branch drive to TheFinish, which is built from the B
                    // fields.
                    Race1Task.AddTask.DriveTo(veh1, TheFinish, RaceSpeed);
                    Race1Task.AddTask.Wait(8000);
                    veh1.DoorLock = GTA.DoorLock.None;
                    veh1.MakeProofTo(false, false, false, true, false);//Player doesn't want to crash, let's not him cause it
                    pedDriver1.Invincible = false;
                    pedDriver1.WillFlyThroughWindscreen = false;
                    pedDriver1.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer 2
                    Race2Task = new GTA.TaskSequence();
                    Race2Task.AddTask.DriveTo(veh2, TheFinish, RaceSpeed);
                    Race2Task.AddTask.Wait(8000);
                    veh2.DoorLock = GTA.DoorLock.None;
                    veh2.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver2.Invincible = false;
                    pedDriver2.WillFlyThroughWindscreen = false;
                    pedDriver2.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //Racer3
                    Race3Task = new GTA.TaskSequence();
                    Race3Task.AddTask.DriveTo(veh3, TheFinish, RaceSpeed);
                    Race3Task.AddTask.Wait(8000);
                    veh3.DoorLock = GTA.DoorLock.None;
                    veh3.MakeProofTo(false, false, false, true, false); //Player doesn't want to crash, let's not him cause it
                    pedDriver3.Invincible = false;
                    pedDriver3.WillFlyThroughWindscreen = false;
                    pedDriver3.CanBeKnockedOffBike = true;

                    //Player
                    Player.Character.WillFlyThroughWindscreen = false;
                    Player.Character.CanBeKnockedOffBike = true;
                    Game.LoadAllPathNodes = true;

                    //finishline textblip
                    obj = World.CreateObject("CJ_R_ICON_FLAG", TheFinish);
                    // This flag's heading comes from FlagHeadingB.
                    obj.Heading = FlagHeadingB;

                    theblip = obj.AttachBlip();
                    theblip.RouteActive = true;
                    theblip.Icon = GTA.BlipIcon.Area_Finish_Flag;
                    theblip.Name = "FinishLine";
                    theblip.Friendly = true;
                    //Text display in place of the coutdown doesnt work, turning textdisplay off.
                    RaceTextOn = false;

                    //Countdonw Text
                    Wait(2000);
                    // The countdown is the same as on the other nine routes.
                    GTA.Game.DisplayText("Race Starts In: 10");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 9");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 8");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 7");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 6");
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 5"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 4"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 3"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 2"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Starts In: 1"); GTA.Game.PlayPhoneKeypadTone(9, true);
                    Wait(1000);
                    GTA.Game.DisplayText("Race Started: GO GO GO!!!!!!!");
                    //Drive to Finish Line
                    if (Exists(pedDriver1) && pedDriver1 != null && Exists(pedDriver2) && pedDriver2 != null && Exists(pedDriver3) && pedDriver3 != null && Exists(veh4) && veh4 != null)
                    {
                        //Racer 1
                        pedDriver1.BlockPermanentEvents = true;
                        pedDriver1.Task.ClearAll();
                        pedDriver1.Task.AlwaysKeepTask = true;
                        // The first driver of the Race0 route starts here.
                        pedDriver1.Task.PerformSequence(Race1Task);

                        //Racer 2
                        pedDriver2.BlockPermanentEvents = true;
                        pedDriver2.Task.ClearAll();
                        pedDriver2.Task.AlwaysKeepTask = true;
                        pedDriver2.Task.PerformSequence(Race2Task); //this task sequence will now run as a main task.)

                        //Racer 3
                        pedDriver3.BlockPermanentEvents = true;
                        pedDriver3.Task.ClearAll();
                        pedDriver3.Task.AlwaysKeepTask = true;
                        pedDriver3.Task.PerformSequence(Race3Task); //this task sequence will now run as a main task.)

                        // Key Race0 sets Race10_On, not a flag with 0 in its name. It is the tenth
                        // and last of the completion flags set in this handler.
                        Race10_On = true;
                    }
                }
            }
        }
        #endregion
    }
}
