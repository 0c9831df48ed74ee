/*
 * Turns the bus mod on and off and maps its other hotkeys onto shared boolean fields of the
 * partial BusMod script class. The key-down handler compares the pressed key with the mod's key
 * fields and runs one branch. Enabling spawns a hidden depot object with a map blip, plus optional
 * arrow markers and buses, and can teleport the player; App_On then gates the radio,
 * stop-selection and position keys. Radio stations and bus stops are each tracked as groups of
 * flags stepped by else-if chains, where the first true flag decides. Stop editing runs in order:
 * EnableSetKeys turns on UserStops, SelectStop picks one of 20 stops, PosSelect records a bus
 * position and two further positions with headings into Settings, and PosSave writes a copy to
 * BusMod.xml.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class BusMod : Script
    {

        #region Key Settings




        #endregion Key Settings


        #region Key Handling

        /// <summary>
        /// Handles one key press per call by testing e.Key against the mod's key fields in a fixed
        /// order. The AppOn test is its own if and ends in a return. The keys from AppOff to
        /// SelectStop form one else-if chain, and PosSelect starts a second chain that also holds
        /// PosSave and EnableSetKeys. If two key fields hold the same key, the earlier branch in a
        /// chain wins. A key shared across the two chains runs in both, except after RadioOff and
        /// SelectStop, which return.
        /// </summary>
        private void AppOn_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // All key binds
            if (e.Key == AppOn)            
            {
                // Nothing in the enable branch runs without a player character. In that case the
                // press is still swallowed by the return below, and every flag keeps its value.
                if (Exists(Player.Character))
                {
                    // The depot object is created before the wait so the game has time to spawn
                    // it. Only after the Exists check below is the mod marked on, so a failed
                    // spawn leaves App_On false and every App_On-gated key inert. A depot from an
                    // earlier press is removed first, so only one depot marker is ever shown.
                    if (Exists(objDepot) && objDepot != null)
                    {
                        objDepot.Delete();
                    }
                    // The depot object goes at BusStationA1, a different field from BusStationA,
                    // which is used for the first station arrow and the teleport.
                    objDepot = World.CreateObject("BM_busstop_SIGN_5", BusStationA1);
                    // This message appears at once. "BusMod Enabled" follows it only if the depot
                    // object still exists after the wait.
                    GTA.Game.DisplayText("Initializing BusMod");
                    Wait(750);
                    if (Exists(objDepot) && objDepot != null)
                    {
                    // The object itself is made invisible; it serves only as the anchor for the
                    // blip attached next.
                    objDepot.Visible = false;
                    // The blip reference is kept only in this local, so this handler never touches
                    // the blip again after setting its icon and name.
                    Blip blip = objDepot.AttachBlip();
                    blip.Icon = BlipIcon.TransportBusStop;
                    blip.Name = "Broker Bus Depot";
                    // Shown for 7500 ms, longer than the 5000 ms used for the disable and radio
                    // messages.
                    GTA.Game.DisplayText("BusMod Enabled", 7500);
                    // App_On is the gate read by the radio, SelectStop, PosSelect, PosSave and
                    // EnableSetKeys branches below. ModText2 alone gates the KeyListKey toggle,
                    // and ModText1 is not read in this handler.
                    App_On = true;
                    ModText1 = true;
                    ModText2 = true;
                    }

                    // The arrows, the teleport and the buses depend only on their own flags and on
                    // the player existing, not on objDepot. They run even when the depot object
                    // failed to spawn.
                    if (IconHelp)
                    {
                        // When IconHelp is set, six arrow objects are made: one at
                        // ChangingRoomArrow and one at each of the five station positions A to E.
                        // Each is stored in its own field.
                        CRArrow1 = World.CreateObject("CJ_arrow", ChangingRoomArrow);
                        // Each arrow is turned right after it is created. The five station arrows
                        // share heading 147.7246, and the changing-room arrow has its own value.
                        CRArrow1.Heading = 56.73204f;
                        StartArrow1 = World.CreateObject("CJ_arrow", BusStationA);
                        StartArrow1.Heading = 147.7246f;

                        StartArrow2 = World.CreateObject("CJ_arrow", BusStationB);
                        StartArrow2.Heading = 147.7246f;

                        StartArrow3 = World.CreateObject("CJ_arrow", BusStationC);
                        StartArrow3.Heading = 147.7246f;

                        StartArrow4 = World.CreateObject("CJ_arrow", BusStationD);
                        StartArrow4.Heading = 147.7246f;

                        StartArrow5 = World.CreateObject("CJ_arrow", BusStationE);
                        StartArrow5.Heading = 147.7246f;
                    }
                    // The teleport depends only on StationStart, so it can run on the same press
                    // that failed to spawn the depot.
                    if (StationStart)
                    {
                        // The screen fades out over 1000 ms before the move, which hides the jump.
                        // LoadEnvironmentNow then loads the surroundings of BusStationA before the
                        // player is placed there, and the fade back in takes another 1000 ms.
                        GTA.Game.FadeScreenOut(1000, true);
                        World.LoadEnvironmentNow(BusStationA);
                        Player.Character.Position = BusStationA;
                        GTA.Game.FadeScreenIn(1000);
                    }

                    // With NeedBuses set, five BUS vehicles are spawned at DepotBus1 to DepotBus5,
                    // and each is given its own heading right after creation.
                    if (NeedBuses)
                    {
                        GTA.Vehicle vehicle1 = World.CreateVehicle(new Model("BUS"), DepotBus1 );
                        vehicle1.Heading = 144.9825f;
                        // NoLongerNeeded hands the vehicle back to the game's own management. The
                        // script keeps no reference to it once the local goes out of scope.
                        vehicle1.NoLongerNeeded();

                        GTA.Vehicle vehicle2 = World.CreateVehicle(new Model("BUS"), DepotBus2 );
                        vehicle2.Heading = 144.9828f;
                        vehicle2.NoLongerNeeded();

                        GTA.Vehicle vehicle3 = World.CreateVehicle(new Model("BUS"), DepotBus3 );
                        vehicle3.Heading = 145.1401f;
                        vehicle3.NoLongerNeeded();

                        GTA.Vehicle vehicle4 = World.CreateVehicle(new Model("BUS"), DepotBus4 );
                        vehicle4.Heading = 146.0891f;
                        vehicle4.NoLongerNeeded();

                        GTA.Vehicle vehicle5 = World.CreateVehicle(new Model("BUS"), DepotBus5 );
                        vehicle5.Heading = 146.0891f;
                        vehicle5.NoLongerNeeded();
                    }

                }
                // This return ends the call for the AppOn key whatever happened above, so a key
                // shared with any later field is handled only as AppOn.
                return;
            }



            // AppOff opens the main else-if chain; within it, only the first matching key field is
            // handled.
            if (e.Key == AppOff)
            {
                // Disabling needs the depot object to still exist. If the enable branch never got
                // a depot to spawn, it never set App_On either, and this branch leaves everything
                // as it is.
                if (Exists(Player.Character) && Exists(objDepot) && objDepot != null)
                {
                    // Only objDepot is deleted here. Once App_On and ModText2 are false, the
                    // radio, stop, position and key-list branches stop responding.
                    objDepot.Delete();
                    GTA.Game.DisplayText("BusMod Disabled", 5000);
                    App_On = false;
                    ModText1 = false;
                    ModText2 = false;
                }
            }

            else if (e.Key == KeyListKey)
            {
                // The key list can be toggled only while ModText2 is true; the enable branch sets
                // it and the disable branch clears it.
                if (ModText2)
                {
                    // KeyList and HelpText change together here, so one press turns both on and
                    // the next turns both off.
                    if (!KeyList)
                    {
                    KeyList = true;
                   
                    HelpText = true;

                   // The radar is hidden through the DISPLAY_RADAR native while the key list is
                   // shown.
                   Function.Call("DISPLAY_RADAR", false);
                   }
                    else if (KeyList)
                    {
                        // The second press restores the state the first press changed, including
                        // the radar.
                        KeyList = false;
                        HelpText = false;

                        Function.Call("DISPLAY_RADAR", true);
                    }
                }
            }


            else if (e.Key == RadioOn)
            {
                // RadioOn starts the credits music and sets Radio1On, the entry state of the
                // station cycle. From there RadioNext goes to TheBeat and RadioPrevious goes to
                // WKTT.
                if (App_On)
                {
                    GTA.Game.PlayCreditsMusic();
                    GTA.Game.DisplayText("Radio On", 5000);
                    // Other station flags are not cleared here; the RadioOff branch is the one
                    // that clears them.
                    Radio1On = true;
                }
            }

            else if (e.Key == RadioNext)
            {
                // RadioNext steps through a fixed loop of 20 stations, one flag per station. The
                // chain tests the flags in order, so the first true flag decides the step: that
                // branch sets the station, clears its own flag and sets the next one. With every
                // flag false, as after RadioOff, no branch matches and the station stays as it is.
                if (App_On)
                {
                    if (Radio1On)
                    {
                        // From the entry state the first station is TheBeat. Radio1On is cleared,
                        // so the loop never returns to it until RadioOn is pressed again.
                        GTA.Game.RadioStation = RadioStation.TheBeat;
                        BeatOn = true;
                        Radio1On = false;
                    }

                    else if (BeatOn)
                    {
                        // Step 2 of 20. For example, three presses after RadioOn play TheBeat,
                        // then TheClassics, then ElectroChoc.
                        GTA.Game.RadioStation = RadioStation.TheClassics;
                        BeatOn = false;
                        ClassicsOn = true;
                    }
                    else if (ClassicsOn)
                    {
                        // Step 3 of 20; three RadioNext presses after RadioOn end here.
                        GTA.Game.RadioStation = RadioStation.ElectroChoc;
                        ClassicsOn = false;
                        ElectroChocOn = true;
                    }
                    else if (ElectroChocOn)
                    {
                        // Step 4 of 20. In each branch the station is set first and the flags are
                        // swapped after, so the playing station and the flags agree once the
                        // branch ends.
                        GTA.Game.RadioStation = RadioStation.FusionFM;
                        ElectroChocOn = false;
                        FusionOn = true;
                    }
                    else if (FusionOn)
                    {
                        // Step 5 of 20, IF99.
                        GTA.Game.RadioStation = RadioStation.IF99;
                        FusionOn = false;
                        IF99On = true;
                    }
                    else if (IF99On)
                    {
                        // Step 6 of 20; the flag set here is IndependanceOn, which the matching
                        // RadioPrevious branch tests.
                        GTA.Game.RadioStation = RadioStation.Independence;
                        IF99On = false;
                        IndependanceOn = true;
                    }
                    else if (IndependanceOn)
                    {
                        // Step 7 of 20, Integrity.
                        GTA.Game.RadioStation = RadioStation.Integrity;
                        IndependanceOn = false;
                        IntegrityOn = true;
                    }
                    else if (IntegrityOn)
                    {
                        // Step 8 of 20, JazzNation. Going by the order of this chain, eight
                        // presses after RadioOn reach it.
                        GTA.Game.RadioStation = RadioStation.JazzNation;
                        IntegrityOn = false;
                        JazzOn = true;
                    }
                    else if (JazzOn)
                    {
                        // Step 9 of 20, K109.
                        GTA.Game.RadioStation = RadioStation.K109;
                        JazzOn = false;
                        K109On = true;
                    }
                    else if (K109On)
                    {
                        // Step 10 of 20, LCHC, the halfway point of the loop.
                        GTA.Game.RadioStation = RadioStation.LCHC;
                        K109On = false;
                        LCHCOn = true;
                    }
                    else if (LCHCOn)
                    {
                        // Step 11 of 20, LibertyRock.
                        GTA.Game.RadioStation = RadioStation.LibertyRock;
                        LCHCOn = false;
                        LibertyRockOn = true;
                    }

                    else if (LibertyRockOn)
                    {
                        // Step 12 of 20, MassiveB.
                        GTA.Game.RadioStation = RadioStation.MassiveB;
                        LibertyRockOn = false;
                        MassiveOn = true;
                    }
                    else if (MassiveOn)
                    {
                        // Step 13 of 20, PLR.
                        GTA.Game.RadioStation = RadioStation.PLR;
                        MassiveOn = false;
                        PLROn = true;
                    }
                    else if (PLROn)
                    {
                        // Step 14 of 20, RadioBroker.
                        GTA.Game.RadioStation = RadioStation.RadioBroker;
                        PLROn = false;
                        RadioBrokerOn = true;
                    }
                    else if (RadioBrokerOn)
                    {
                        // Step 15 of 20, SanJuanSounds.
                        GTA.Game.RadioStation = RadioStation.SanJuanSounds;
                        RadioBrokerOn = false;
                        SanJuanSoundsOn = true;
                    }
                    else if (SanJuanSoundsOn)
                    {
                        // Step 16 of 20, TheJourney.
                        GTA.Game.RadioStation = RadioStation.TheJourney;
                        SanJuanSoundsOn = false;
                        TheJourneyOn = true;
                    }
                    else if (TheJourneyOn)
                    {
                        // Step 17 of 20, TuffGong.
                        GTA.Game.RadioStation = RadioStation.TuffGong;
                        TheJourneyOn = false;
                        TuffOn = true;
                    }
                    else if (TuffOn)
                    {
                        // Step 18 of 20, TheVibe.
                        GTA.Game.RadioStation = RadioStation.TheVibe;
                        TuffOn = false;
                        VibeOn = true;
                    }
                    else if (VibeOn)
                    {
                        // Step 19 of 20, VladivostokFM.
                        GTA.Game.RadioStation = RadioStation.VladivostokFM;
                        VibeOn = false;
                        VladivostokOn = true;
                    }
                    else if (VladivostokOn)
                    {
                        // Step 20 of 20, WKTT, whose flag is WKKTOn.
                        GTA.Game.RadioStation = RadioStation.WKTT;
                        VladivostokOn = false;
                        WKKTOn = true;
                    }
                    else if (WKKTOn)
                    {
                        // WKTT wraps to TheBeat, not back to Radio1On, so the loop has 20 steps
                        // and repeats. For example, the 21st press after RadioOn lands on TheBeat
                        // again.
                        GTA.Game.RadioStation = RadioStation.TheBeat;
                        WKKTOn = false;
                        BeatOn = true;
                    }

                }
            }

            else if (e.Key == RadioPrevious)
            {
                // RadioPrevious walks the same 20-station loop in reverse, using the same
                // first-true-flag chain. Each branch mirrors a RadioNext branch, so for any
                // station inside the loop a Next press followed by a Previous press returns to
                // where it started. Radio1On is the exception, because leaving it clears it.
                if (App_On)
                {
                    if (Radio1On)
                    {
                        // From the entry state RadioPrevious jumps to the last station of the
                        // loop. For example, two presses after RadioOn play WKTT, then
                        // VladivostokFM.
                        GTA.Game.RadioStation = RadioStation.WKTT;
                        Radio1On = false;
                        WKKTOn = true;
                    }

                    else if (WKKTOn)
                    {
                        // Step back from 20 to 19: WKTT to VladivostokFM.
                        GTA.Game.RadioStation = RadioStation.VladivostokFM;
                        WKKTOn = false;
                        VladivostokOn = true;
                    }
                    else if (VladivostokOn)
                    {
                        // Step back from 19 to 18, TheVibe.
                        GTA.Game.RadioStation = RadioStation.TheVibe;
                        VladivostokOn = false;
                        VibeOn = true;
                    }
                    else if (VibeOn)
                    {
                        // Step back from 18 to 17, TuffGong.
                        GTA.Game.RadioStation = RadioStation.TuffGong;
                        VibeOn = false;
                        TuffOn = true;
                    }
                    else if (TuffOn)
                    {
                        // Step back from 17 to 16, TheJourney.
                        GTA.Game.RadioStation = RadioStation.TheJourney;
                        TuffOn = false;
                        TheJourneyOn = true;
                    }
                    else if (TheJourneyOn)
                    {
                        // Step back from 16 to 15, SanJuanSounds.
                        GTA.Game.RadioStation = RadioStation.SanJuanSounds;
                        TheJourneyOn = false;
                        SanJuanSoundsOn = true;
                    }
                    else if (SanJuanSoundsOn)
                    {
                        // Step back from 15 to 14, RadioBroker.
                        GTA.Game.RadioStation = RadioStation.RadioBroker;
                        SanJuanSoundsOn = false;
                        RadioBrokerOn = true;
                    }
                    else if (RadioBrokerOn)
                    {
                        // Step back from 14 to 13, PLR.
                        GTA.Game.RadioStation = RadioStation.PLR;
                        RadioBrokerOn = false;
                        PLROn = true;
                    }
                    else if (PLROn)
                    {
                        // Step back from 13 to 12, MassiveB.
                        GTA.Game.RadioStation = RadioStation.MassiveB;
                        PLROn = false;
                        MassiveOn = true;
                    }
                    else if (MassiveOn)
                    {
                        // Step back from 12 to 11, LibertyRock.
                        GTA.Game.RadioStation = RadioStation.LibertyRock;
                        MassiveOn = false;
                        LibertyRockOn = true;
                    }
                    else if (LibertyRockOn)
                    {
                        // Step back from 11 to 10, LCHC.
                        GTA.Game.RadioStation = RadioStation.LCHC;
                        LibertyRockOn = false;
                        LCHCOn = true;
                    }
                    else if (LCHCOn)
                    {
                        // Step back from 10 to 9, K109.
                        GTA.Game.RadioStation = RadioStation.K109;
                        LCHCOn = false;
                        K109On = true;
                    }
                    else if (K109On)
                    {
                        // Step back from 9 to 8, JazzNation.
                        GTA.Game.RadioStation = RadioStation.JazzNation;
                        K109On = false;
                        JazzOn = true;
                    }
                    else if (JazzOn)
                    {
                        // Step back from 8 to 7, Integrity.
                        GTA.Game.RadioStation = RadioStation.Integrity;
                        JazzOn = false;
                        IntegrityOn = true;
                    }
                    else if (IntegrityOn)
                    {
                        // Step back from 7 to 6, Independence, which sets the IndependanceOn flag
                        // that RadioNext tests.
                        GTA.Game.RadioStation = RadioStation.Independence;
                        IntegrityOn = false;
                        IndependanceOn = true;
                    }
                    else if (IndependanceOn)
                    {
                        // Step back from 6 to 5, IF99.
                        GTA.Game.RadioStation = RadioStation.IF99;
                        IndependanceOn = false;
                        IF99On = true;
                    }
                    else if (IF99On)
                    {
                        // Step back from 5 to 4, FusionFM.
                        GTA.Game.RadioStation = RadioStation.FusionFM;
                        IF99On = false;
                        FusionOn = true;
                    }
                    else if (FusionOn)
                    {
                        // Step back from 4 to 3, ElectroChoc.
                        GTA.Game.RadioStation = RadioStation.ElectroChoc;
                        FusionOn = false;
                        ElectroChocOn = true;
                    }
                    else if (ElectroChocOn)
                    {
                        // Step back from 3 to 2, TheClassics.
                        GTA.Game.RadioStation = RadioStation.TheClassics;
                        ElectroChocOn = false;
                        ClassicsOn = true;
                    }
                    else if (ClassicsOn)
                    {
                        // Step back from 2 to 1, TheBeat.
                        GTA.Game.RadioStation = RadioStation.TheBeat;
                        ClassicsOn = false;
                        BeatOn = true;
                    }
                    else if (BeatOn)
                    {
                        // TheBeat wraps back to WKTT, closing the reverse loop the same way
                        // RadioNext wraps from WKTT to TheBeat.
                        GTA.Game.RadioStation = RadioStation.WKTT;
                        BeatOn = false;
                        WKKTOn = true;
                    } 
                }
            }

            else if (e.Key == RadioOff)
            {
                // RadioOff works only while App_On is set. It stops the credits music and clears
                // all 21 radio flags, so RadioNext and RadioPrevious do nothing until RadioOn sets
                // Radio1On again.
                if (App_On)
                {
                    // Only the credits music is stopped; GTA.Game.RadioStation is not changed by
                    // this branch.
                    GTA.Game.StopCreditsMusic();
                    GTA.Game.DisplayText("Radio Off");
                    Radio1On = false;
                    BeatOn = false;
                    ClassicsOn = false;
                    ElectroChocOn = false;
                    FusionOn = false;
                    IF99On = false;
                    IndependanceOn = false;
                    IntegrityOn = false;
                    JazzOn = false;
                    K109On = false;
                    LCHCOn = false;
                    LibertyRockOn = false;
                    MassiveOn = false;
                    PLROn = false;
                    RadioBrokerOn = false;
                    SanJuanSoundsOn = false;
                    TheJourneyOn = false;
                    TuffOn = false;
                    VibeOn = false;
                    VladivostokOn = false;
                    WKKTOn = false;
                }
                // This return keeps a key bound both to RadioOff and to PosSelect, PosSave or
                // EnableSetKeys from also acting in the second chain.
                return;
            }

            else if (e.Key == SelectStop)
            {
                // SelectStop moves a cursor through 20 stops. The flags BSStop1 to BSStop20 mark
                // the stop the next press will pick, and the first true one in the chain wins.
                // Each branch arms the bus-position capture for the picked stop (BStopN true, the
                // other BStop flags false), moves the cursor on by one and marks the picked stop
                // with textstopN, which PosSelect reads.
                if (App_On)
                {
                    // Selection does nothing until EnableSetKeys has turned UserStops on. It also
                    // does nothing when no BSStop flag is true, since no branch then matches.
                    if (UserStops)
                    {
                        if (BSStop1)
                        {
                            // Picking stop 1 makes BStop1 the only armed bus-position flag, so the
                            // next PosSelect press for this stop records its bus position first.
                            BStop1 = true; 
                            
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            // The cursor moves to stop 2 and stop 1's cursor flag is cleared, so
                            // the next press takes the BSStop2 branch.
                            BSStop2 = true;
                            BSStop1 = false;
                            
                            // setped2 is cleared on every selection; PosSelect sets it again after
                            // the third capture of a stop.
                            setped2 = false;
                            
                            // Only the previous stop's textstop flag is cleared. The cursor here
                            // only steps forward by one and wraps from 20 to 1, so the stop picked
                            // just before stop 1 was stop 20.
                            textstop20 = false;
                            textstop1 = true;
                        }
                        else if (BSStop2)
                        {
                            // Stop 2: BStop2 is armed, the cursor moves to BSStop3, and textstop1
                            // hands over to textstop2. For example, with the cursor at stop 1, two
                            // presses end with textstop2 set and BSStop3 as the cursor.
                            BStop1 = false;
                            BStop2 = true;
                            
                            
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop3 = true;
                            BSStop2 = false;
                            
                            setped2 = false;
                            textstop1 = false;
                            textstop2 = true;
                        }
                        else if (BSStop3)
                        {
                            // Stop 3: BStop3 is armed, the cursor moves to BSStop4, and textstop2
                            // hands over to textstop3.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = true;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop4 = true;
                            BSStop3 = false;
                            
                            setped2 = false;
                            
                            textstop2 = false;
                            textstop3 = true;
                        }
                        else if (BSStop4)
                        {
                            // Stop 4: BStop4 is armed and the cursor moves to BSStop5. Starting
                            // from stop 1, four presses are needed to reach this branch's result.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = true;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop5 = true;
                            BSStop4 = false;
                            
                            setped2 = false;
                            
                            textstop3 = false;
                            textstop4 = true;
                        }
                        else if (BSStop5)
                        {
                            // Stop 5: BStop5 is armed, the cursor moves to BSStop6, and textstop4
                            // hands over to textstop5.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = true;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop6 = true;
                            BSStop5 = false;
                            setped2 = false;
                            
                            
                            textstop4 = false;
                            textstop5 = true;
                        }
                        else if (BSStop6)
                        {
                            // Stop 6: BStop6 is armed, the cursor moves to BSStop7, and textstop5
                            // hands over to textstop6.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = true;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop7 = true;
                            BSStop6 = false;
                            
                            setped2 = false;
                            
                            textstop5 = false;
                            textstop6 = true;
                        }
                        else if (BSStop7)
                        {
                            // Stop 7: BStop7 is armed, the cursor moves to BSStop8, and textstop6
                            // hands over to textstop7.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = true;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop8 = true;
                            BSStop7 = false;
                            
                            setped2 = false;
                            
                            textstop6 = false;
                            textstop7 = true;
                        }
                        else if (BSStop8)
                        {
                            // Stop 8: BStop8 is armed, the cursor moves to BSStop9, and textstop7
                            // hands over to textstop8.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = true;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop9 = true;
                            BSStop8 = false;
                            
                            setped2 = false;
                            
                            textstop7 = false;
                            textstop8 = true;
                        }
                        else if (BSStop9)
                        {
                            // Stop 9: BStop9 is armed, the cursor moves to BSStop10, and textstop8
                            // hands over to textstop9.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = true;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop10 = true;
                            BSStop9 = false;
                            
                            setped2 = false;
                            
                            textstop8 = false;
                            textstop9 = true;
                        }
                        else if (BSStop10)
                        {
                            // Stop 10: BStop10 is armed, the cursor moves to BSStop11, and
                            // textstop9 hands over to textstop10. This is the halfway point of the
                            // 20-stop cycle.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = true;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop11 = true;
                            BSStop10 = false;
                            
                            setped2 = false;
                            
                            textstop9 = false;
                            textstop10 = true;
                        }
                        else if (BSStop11)
                        {
                            // Stop 11: BStop11 is armed, the cursor moves to BSStop12, and
                            // textstop10 hands over to textstop11.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = true;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop12 = true;
                            BSStop11 = false;
                            
                            setped2 = false;
                            
                            textstop10 = false;
                            textstop11 = true;
                        }
                        else if (BSStop12)
                        {
                            // Stop 12: BStop12 is armed, the cursor moves to BSStop13, and
                            // textstop11 hands over to textstop12.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = true;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop13 = true;
                            BSStop12 = false;
                            
                            setped2 = false;
                            
                            textstop11 = false;
                            textstop12 = true;
                        }
                        else if (BSStop13)
                        {
                            // Stop 13: BStop13 is armed, the cursor moves to BSStop14, and
                            // textstop12 hands over to textstop13.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = true;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop14 = true;
                            BSStop13 = false;
                            
                            setped2 = false;
                            
                            textstop12 = false;
                            textstop13 = true;
                        }
                        else if (BSStop14)
                        {
                            // Stop 14: BStop14 is armed, the cursor moves to BSStop15, and
                            // textstop13 hands over to textstop14.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = true;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop15 = true;
                            BSStop14 = false;
                            
                            setped2 = false;
                            
                            textstop13 = false;
                            textstop14 = true;
                        }
                        else if (BSStop15)
                        {
                            // Stop 15: BStop15 is armed, the cursor moves to BSStop16, and
                            // textstop14 hands over to textstop15.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = true;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop16 = true;
                            BSStop15 = false;
                            
                            setped2 = false;
                            
                            textstop14 = false;
                            textstop15 = true;
                        }
                        else if (BSStop16)
                        {
                            // Stop 16: BStop16 is armed, the cursor moves to BSStop17, and
                            // textstop15 hands over to textstop16.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = true;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop17 = true;
                            BSStop16 = false;
                            
                            setped2 = false;
                            
                            textstop15 = false;
                            textstop16 = true;
                        }
                        else if (BSStop17)
                        {
                            // Stop 17: BStop17 is armed, the cursor moves to BSStop18, and
                            // textstop16 hands over to textstop17.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = true;
                            BStop18 = false;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop18 = true;
                            BSStop17 = false;
                            
                            setped2 = false;
                            
                            textstop16 = false;
                            textstop17 = true;
                        }
                        else if (BSStop18)
                        {
                            // Stop 18: BStop18 is armed, the cursor moves to BSStop19, and
                            // textstop17 hands over to textstop18.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = true;
                            BStop19 = false;
                            BStop20 = false;
                            BSStop19 = true;
                            BSStop18 = false;
                            
                            setped2 = false;
                            
                            textstop17 = false;
                            textstop18 = true;
                        }
                        else if (BSStop19)
                        {
                            // Stop 19: BStop19 is armed, the cursor moves to BSStop20, and
                            // textstop18 hands over to textstop19.
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop17 = false;
                            BStop18 = false;
                            BStop19 = true;
                            BStop20 = false;
                            BSStop20 = true;
                            BSStop19 = false;
                            
                            setped2 = false;
                            
                            textstop18 = false;
                            textstop19 = true;
                        }
                        else if (BSStop20)
                        {
                            // Picking stop 20 wraps the cursor back to BSStop1. With the cursor
                            // starting at stop 1, the 20th press picks stop 20 and the 21st picks
                            // stop 1 again.
                            BSStop1 = true;
                            BStop1 = false;
                            BStop2 = false;
                            BStop3 = false;
                            BStop4 = false;
                            BStop5 = false;
                            BStop6 = false;
                            BStop7 = false;
                            BStop8 = false;
                            BStop9 = false;
                            BStop10 = false;
                            BStop11 = false;
                            BStop12 = false;
                            BStop13 = false;
                            BStop14 = false;
                            BStop15 = false;
                            BStop16 = false;
                            BStop18 = false;
                            BStop19 = false;
                            // BStop20 is armed, so the first PosSelect press for this stop records
                            // BusStop20.
                            BStop20 = true;
                            BSStop1 = true;
                            BSStop20 = false;
                            
                            setped2 = false;
                            
                            // textstop19 hands over to textstop20; the next press, in the BSStop1
                            // branch, clears textstop20 in turn.
                            textstop19 = false;
                            textstop20 = true;
                        }
                    }              
                }
                // As after RadioOff, this return keeps a shared key from also running PosSelect,
                // PosSave or EnableSetKeys.
                return;
            }

            // Set Bus Stop Position/Heading
            if (e.Key == PosSelect)
            {
                // A capture needs the mod on and UserStops set. The branch is then chosen by the
                // textstop flag SelectStop set. Nothing happens if no textstop flag is set, as
                // after EnableSetKeys turns UserStops off and back on.
                if (App_On)
                {
                        if (UserStops)
                        {
                            if (textstop1)
                            {
                                // Each stop takes three presses in order: the bus position first
                                // (BStopN), then P1StopN, then P2StopN. Each press writes the
                                // player's current position and heading under two names in the
                                // stop's category, from USERSTOPA for stop 1 to USERSTOPT for stop
                                // 20, and arms the next step. For example, three presses at stop 1
                                // store BusStop1 and BStop1H, then P1Stop1 and P1Stop1H, then
                                // P2Stop1 and P2Stop1H.
                                if (BStop1)
                                {
                                    // Position and heading are read at the moment of the press, so
                                    // the stored values are exactly where the player stands and
                                    // faces then.
                                    Settings.SetValue("BusStop1", "USERSTOPA", Player.Character.Position);
                                    Settings.SetValue("BStop1H", "USERSTOPA", Player.Character.Heading);
                                    
                                    // Clearing BStop1 and setting P1Stop1 moves this stop's next
                                    // press on to the second capture. setstop1 marks that the bus
                                    // position has just been taken.
                                    BStop1 = false;
                                    P1Stop1 = true;
                                    
                                    
                                    setstop1 = true;
                                }
                                else if (P1Stop1)
                                {
                                    // The second capture for stop 1 is stored under the P1Stop1
                                    // names.
                                    Settings.SetValue("P1Stop1", "USERSTOPA", Player.Character.Position);
                                    Settings.SetValue("P1Stop1H", "USERSTOPA", Player.Character.Heading);

                                    P1Stop1 = false;
                                    P2Stop1 = true;
                                    
                                    
                                    // setstop1 is dropped and setped1 raised, so after each
                                    // capture only the flag for the latest step is true.
                                    setstop1 = false;
                                    setped1 = true;
                                }
                                else if (P2Stop1)
                                {
                                    // The third capture for stop 1 is stored under the P2Stop1
                                    // names.
                                    Settings.SetValue("P2Stop1", "USERSTOPA", Player.Character.Position);
                                    Settings.SetValue("P2Stop1H", "USERSTOPA", Player.Character.Heading);

                                    P2Stop1 = false;
                                    // After the third capture BStop2 is armed, but stop 1 is still
                                    // the selected stop. Another PosSelect press finds none of
                                    // BStop1, P1Stop1 or P2Stop1 set and does nothing until
                                    // SelectStop moves on. Because SelectStop arms BStopN and that
                                    // flag is tested first, reselecting a stop always restarts at
                                    // its bus position.
                                    BStop2 = true;
                                    
                                    setped1 = false;
                                    // setped2 stays true after the third capture until the next
                                    // SelectStop press, or a later stop's first capture, clears
                                    // it.
                                    setped2 = true;
                                }


                            }

                            else if (textstop2)
                            {
                                // Stop 2 runs the same three steps under category USERSTOPB. Its
                                // first step also clears setped2, which is left true by the third
                                // capture of the stop before.
                                if (BStop2)
                                {
                                    Settings.SetValue("BusStop2", "USERSTOPB", Player.Character.Position);
                                    Settings.SetValue("BStop2H", "USERSTOPB", Player.Character.Heading);
                                    BStop2 = false;
                                    P1Stop2 = true;

                                    setped2 = false;
                                    setstop2 = true;
                                }

                                else if (P1Stop2)
                                {
                                    Settings.SetValue("P1Stop2", "USERSTOPB", Player.Character.Position);
                                    Settings.SetValue("P1Stop2H", "USERSTOPB", Player.Character.Heading);
                                    P1Stop2 = false;
                                    P2Stop2 = true;

                                    // As with stop 1, the second capture swaps setstop2 for
                                    // setped1.
                                    setstop2 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop2)
                                {
                                    Settings.SetValue("P2Stop2", "USERSTOPB", Player.Character.Position);
                                    Settings.SetValue("P2Stop2H", "USERSTOPB", Player.Character.Heading);
                                    P2Stop2 = false;
                                    // Finishing stop 2 arms BStop3 for the next stop.
                                    BStop3 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop3)
                            {
                                // Stop 3 uses category USERSTOPC with the BusStop3, P1Stop3 and
                                // P2Stop3 names, each with an H-suffixed heading entry.
                                if (BStop3)
                                {
                                    Settings.SetValue("BusStop3", "USERSTOPC", Player.Character.Position);
                                    Settings.SetValue("BStop3H", "USERSTOPC", Player.Character.Heading);
                                    BStop3 = false;
                                    P1Stop3 = true;

                                    setped2 = false;
                                    setstop3 = true;
                                }

                                else if (P1Stop3)
                                {
                                    Settings.SetValue("P1Stop3", "USERSTOPC", Player.Character.Position);
                                    Settings.SetValue("P1Stop3H", "USERSTOPC", Player.Character.Heading);
                                    P1Stop3 = false;
                                    P2Stop3 = true;

                                    setstop3 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop3)
                                {
                                    Settings.SetValue("P2Stop3", "USERSTOPC", Player.Character.Position);
                                    Settings.SetValue("P2Stop3H", "USERSTOPC", Player.Character.Heading);
                                    P2Stop3 = false;
                                    // Finishing stop 3 arms BStop4.
                                    BStop4 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop4)
                            {
                                // Stop 4 uses category USERSTOPD; its three captures end by arming
                                // BStop5.
                                if (BStop4)
                                {
                                    Settings.SetValue("BusStop4", "USERSTOPD", Player.Character.Position);
                                    Settings.SetValue("BStop4H", "USERSTOPD", Player.Character.Heading);
                                    BStop4 = false;
                                    P1Stop4 = true;

                                    setped2 = false;
                                    setstop4 = true;
                                }

                                else if (P1Stop4)
                                {
                                    Settings.SetValue("P1Stop4", "USERSTOPD", Player.Character.Position);
                                    Settings.SetValue("P1Stop4H", "USERSTOPD", Player.Character.Heading);
                                    P1Stop4 = false;
                                    P2Stop4 = true;

                                    setstop4 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop4)
                                {
                                    Settings.SetValue("P2Stop4", "USERSTOPD", Player.Character.Position);
                                    Settings.SetValue("P2Stop4H", "USERSTOPD", Player.Character.Heading);
                                    P2Stop4 = false;
                                    BStop5 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop5)
                            {
                                // Stop 5 uses category USERSTOPE; its three captures end by arming
                                // BStop6.
                                if (BStop5)
                                {
                                    Settings.SetValue("BusStop5", "USERSTOPE", Player.Character.Position);
                                    Settings.SetValue("BStop5H", "USERSTOPE", Player.Character.Heading);
                                    BStop5 = false;
                                    P1Stop5 = true;

                                    setped2 = false;
                                    setstop5 = true;
                                }

                                else if (P1Stop5)
                                {
                                    Settings.SetValue("P1Stop5", "USERSTOPE", Player.Character.Position);
                                    Settings.SetValue("P1Stop5H", "USERSTOPE", Player.Character.Heading);
                                    P1Stop5 = false;
                                    P2Stop5 = true;

                                    setstop5 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop5)
                                {
                                    Settings.SetValue("P2Stop5", "USERSTOPE", Player.Character.Position);
                                    Settings.SetValue("P2Stop5H", "USERSTOPE", Player.Character.Heading);
                                    P2Stop5 = false;
                                    BStop6 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop6)
                            {
                                // Stop 6 uses category USERSTOPF; its three captures end by arming
                                // BStop7.
                                if (BStop6)
                                {
                                    Settings.SetValue("BusStop6", "USERSTOPF", Player.Character.Position);
                                    Settings.SetValue("BStop6H", "USERSTOPF", Player.Character.Heading);
                                    BStop6 = false;
                                    P1Stop6 = true;

                                    setped2 = false;
                                    setstop6 = true;
                                }

                                else if (P1Stop6)
                                {
                                    Settings.SetValue("P1Stop6", "USERSTOPF", Player.Character.Position);
                                    Settings.SetValue("P1Stop6H", "USERSTOPF", Player.Character.Heading);
                                    P1Stop6 = false;
                                    P2Stop6 = true;

                                    setstop6 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop6)
                                {
                                    Settings.SetValue("P2Stop6", "USERSTOPF", Player.Character.Position);
                                    Settings.SetValue("P2Stop6H", "USERSTOPF", Player.Character.Heading);
                                    P2Stop6 = false;
                                    BStop7 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop7)
                            {
                                // Stop 7 uses category USERSTOPG; its three captures end by arming
                                // BStop8.
                                if (BStop7)
                                {
                                    Settings.SetValue("BusStop7", "USERSTOPG", Player.Character.Position);
                                    Settings.SetValue("BStop7H", "USERSTOPG", Player.Character.Heading);
                                    BStop7 = false;
                                    P1Stop7 = true;

                                    setped2 = false;
                                    setstop7 = true;
                                }

                                else if (P1Stop7)
                                {
                                    Settings.SetValue("P1Stop7", "USERSTOPG", Player.Character.Position);
                                    Settings.SetValue("P1Stop7H", "USERSTOPG", Player.Character.Heading);
                                    P1Stop7 = false;
                                    P2Stop7 = true;

                                    setstop7 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop7)
                                {
                                    Settings.SetValue("P2Stop7", "USERSTOPG", Player.Character.Position);
                                    Settings.SetValue("P2Stop7H", "USERSTOPG", Player.Character.Heading);
                                    P2Stop7 = false;
                                    BStop8 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop8)
                            {
                                // Stop 8 uses category USERSTOPH; its three captures end by arming
                                // BStop9.
                                if (BStop8)
                                {
                                    Settings.SetValue("BusStop8", "USERSTOPH", Player.Character.Position);
                                    Settings.SetValue("BStop8H", "USERSTOPH", Player.Character.Heading);
                                    BStop8 = false;
                                    P1Stop8 = true;

                                    setped2 = false;
                                    setstop8 = true;
                                }

                                else if (P1Stop8)
                                {
                                    Settings.SetValue("P1Stop8", "USERSTOPH", Player.Character.Position);
                                    Settings.SetValue("P1Stop8H", "USERSTOPH", Player.Character.Heading);
                                    P1Stop8 = false;
                                    P2Stop8 = true;

                                    setstop8 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop8)
                                {
                                    Settings.SetValue("P2Stop8", "USERSTOPH", Player.Character.Position);
                                    Settings.SetValue("P2Stop8H", "USERSTOPH", Player.Character.Heading);
                                    P2Stop8 = false;
                                    BStop9 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop9)
                            {
                                // Stop 9 uses category USERSTOPI; its three captures end by arming
                                // BStop10.
                                if (BStop9)
                                {
                                    Settings.SetValue("BusStop9", "USERSTOPI", Player.Character.Position);
                                    Settings.SetValue("BStop9H", "USERSTOPI", Player.Character.Heading);
                                    BStop9 = false;
                                    P1Stop9 = true;

                                    setped2 = false;
                                    setstop9 = true;
                                }

                                else if (P1Stop9)
                                {
                                    Settings.SetValue("P1Stop9", "USERSTOPI", Player.Character.Position);
                                    Settings.SetValue("P1Stop9H", "USERSTOPI", Player.Character.Heading);
                                    P1Stop9 = false;
                                    P2Stop9 = true;

                                    setstop9 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop9)
                                {
                                    Settings.SetValue("P2Stop9", "USERSTOPI", Player.Character.Position);
                                    Settings.SetValue("P2Stop9H", "USERSTOPI", Player.Character.Heading);
                                    P2Stop9 = false;
                                    BStop10 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop10)
                            {
                                // Stop 10 uses category USERSTOPJ. The names carry the two-digit
                                // number, such as BusStop10 and BStop10H.
                                if (BStop10)
                                {
                                    Settings.SetValue("BusStop10", "USERSTOPJ", Player.Character.Position);
                                    Settings.SetValue("BStop10H", "USERSTOPJ", Player.Character.Heading);
                                    BStop10 = false;
                                    P1Stop10 = true;

                                    setped2 = false;
                                    setstop10 = true;
                                }

                                else if (P1Stop10)
                                {
                                    Settings.SetValue("P1Stop10", "USERSTOPJ", Player.Character.Position);
                                    Settings.SetValue("P1Stop10H", "USERSTOPJ", Player.Character.Heading);
                                    P1Stop10 = false;
                                    P2Stop10 = true;

                                    setstop10 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop10)
                                {
                                    Settings.SetValue("P2Stop10", "USERSTOPJ", Player.Character.Position);
                                    Settings.SetValue("P2Stop10H", "USERSTOPJ", Player.Character.Heading);
                                    P2Stop10 = false;
                                    BStop11 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop11)
                            {
                                // Stop 11 uses category USERSTOPK; its three captures end by
                                // arming BStop12.
                                if (BStop11)
                                {
                                    Settings.SetValue("BusStop11", "USERSTOPK", Player.Character.Position);
                                    Settings.SetValue("BStop11H", "USERSTOPK", Player.Character.Heading);
                                    BStop11 = false;
                                    P1Stop11 = true;

                                    setped2 = false;
                                    setstop11 = true;
                                }

                                else if (P1Stop11)
                                {
                                    Settings.SetValue("P1Stop11", "USERSTOPK", Player.Character.Position);
                                    Settings.SetValue("P1Stop11H", "USERSTOPK", Player.Character.Heading);
                                    P1Stop11 = false;
                                    P2Stop11 = true;

                                    setstop11 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop11)
                                {
                                    Settings.SetValue("P2Stop11", "USERSTOPK", Player.Character.Position);
                                    Settings.SetValue("P2Stop11H", "USERSTOPK", Player.Character.Heading);
                                    P2Stop11 = false;
                                    BStop12 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop12)
                            {
                                // Stop 12 uses category USERSTOPL; its three captures end by
                                // arming BStop13.
                                if (BStop12)
                                {
                                    Settings.SetValue("BusStop12", "USERSTOPL", Player.Character.Position);
                                    Settings.SetValue("BStop12H", "USERSTOPL", Player.Character.Heading);
                                    BStop12 = false;
                                    P1Stop12 = true;

                                    setped2 = false;
                                    setstop12 = true;
                                }

                                else if (P1Stop12)
                                {
                                    Settings.SetValue("P1Stop12", "USERSTOPL", Player.Character.Position);
                                    Settings.SetValue("P1Stop12H", "USERSTOPL", Player.Character.Heading);
                                    P1Stop12 = false;
                                    P2Stop12 = true;

                                    setstop12 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop12)
                                {
                                    Settings.SetValue("P2Stop12", "USERSTOPL", Player.Character.Position);
                                    Settings.SetValue("P2Stop12H", "USERSTOPL", Player.Character.Heading);
                                    P2Stop12 = false;
                                    BStop13 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop13)
                            {
                                // Stop 13 uses category USERSTOPM; its three captures end by
                                // arming BStop14.
                                if (BStop13)
                                {
                                    Settings.SetValue("BusStop13", "USERSTOPM", Player.Character.Position);
                                    Settings.SetValue("BStop13H", "USERSTOPM", Player.Character.Heading);
                                    BStop13 = false;
                                    P1Stop13 = true;

                                    setped2 = false;
                                    setstop13 = true;
                                }

                                else if (P1Stop13)
                                {
                                    Settings.SetValue("P1Stop13", "USERSTOPM", Player.Character.Position);
                                    Settings.SetValue("P1Stop13H", "USERSTOPM", Player.Character.Heading);
                                    P1Stop13 = false;
                                    P2Stop13 = true;

                                    setstop13 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop13)
                                {
                                    Settings.SetValue("P2Stop13", "USERSTOPM", Player.Character.Position);
                                    Settings.SetValue("P2Stop13H", "USERSTOPM", Player.Character.Heading);
                                    P2Stop13 = false;
                                    BStop14 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop14)
                            {
                                // Stop 14 uses category USERSTOPN; its three captures end by
                                // arming BStop15.
                                if (BStop14)
                                {
                                    Settings.SetValue("BusStop14", "USERSTOPN", Player.Character.Position);
                                    Settings.SetValue("BStop14H", "USERSTOPN", Player.Character.Heading);
                                    BStop14 = false;
                                    P1Stop14 = true;

                                    setped2 = false;
                                    setstop14 = true;
                                }

                                else if (P1Stop14)
                                {
                                    Settings.SetValue("P1Stop14", "USERSTOPN", Player.Character.Position);
                                    Settings.SetValue("P1Stop14H", "USERSTOPN", Player.Character.Heading);
                                    P1Stop14 = false;
                                    P2Stop14 = true;

                                    setstop14 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop14)
                                {
                                    Settings.SetValue("P2Stop14", "USERSTOPN", Player.Character.Position);
                                    Settings.SetValue("P2Stop14H", "USERSTOPN", Player.Character.Heading);
                                    P2Stop14 = false;
                                    BStop15 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop15)
                            {
                                // Stop 15 uses category USERSTOPO; its three captures end by
                                // arming BStop16.
                                if (BStop15)
                                {
                                    Settings.SetValue("BusStop15", "USERSTOPO", Player.Character.Position);
                                    Settings.SetValue("BStop15H", "USERSTOPO", Player.Character.Heading);
                                    BStop15 = false;
                                    P1Stop15 = true;

                                    setped2 = false;
                                    setstop15 = true;
                                }

                                else if (P1Stop15)
                                {
                                    Settings.SetValue("P1Stop15", "USERSTOPO", Player.Character.Position);
                                    Settings.SetValue("P1Stop15H", "USERSTOPO", Player.Character.Heading);
                                    P1Stop15 = false;
                                    P2Stop15 = true;

                                    setstop15 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop15)
                                {
                                    Settings.SetValue("P2Stop15", "USERSTOPO", Player.Character.Position);
                                    Settings.SetValue("P2Stop15H", "USERSTOPO", Player.Character.Heading);
                                    P2Stop15 = false;
                                    BStop16 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop16)
                            {
                                // Stop 16 uses category USERSTOPP; its three captures end by
                                // arming BStop17.
                                if (BStop16)
                                {
                                    Settings.SetValue("BusStop16", "USERSTOPP", Player.Character.Position);
                                    Settings.SetValue("BStop16H", "USERSTOPP", Player.Character.Heading);
                                    BStop16 = false;
                                    P1Stop16 = true;

                                    setped2 = false;
                                    setstop16 = true;
                                }

                                else if (P1Stop16)
                                {
                                    Settings.SetValue("P1Stop16", "USERSTOPP", Player.Character.Position);
                                    Settings.SetValue("P1Stop16H", "USERSTOPP", Player.Character.Heading);
                                    P1Stop16 = false;
                                    P2Stop16 = true;

                                    setstop16 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop16)
                                {
                                    Settings.SetValue("P2Stop16", "USERSTOPP", Player.Character.Position);
                                    Settings.SetValue("P2Stop16H", "USERSTOPP", Player.Character.Heading);
                                    P2Stop16 = false;
                                    BStop17 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop17)
                            {
                                // Stop 17 uses category USERSTOPQ; its three captures end by
                                // arming BStop18.
                                if (BStop17)
                                {
                                    Settings.SetValue("BusStop17", "USERSTOPQ", Player.Character.Position);
                                    Settings.SetValue("BStop17H", "USERSTOPQ", Player.Character.Heading);
                                    BStop17 = false;
                                    P1Stop17 = true;

                                    setped2 = false;
                                    setstop17 = true;
                                }

                                else if (P1Stop17)
                                {
                                    Settings.SetValue("P1Stop17", "USERSTOPQ", Player.Character.Position);
                                    Settings.SetValue("P1Stop17H", "USERSTOPQ", Player.Character.Heading);
                                    P1Stop17 = false;
                                    P2Stop17 = true;

                                    setstop17 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop17)
                                {
                                    Settings.SetValue("P2Stop17", "USERSTOPQ", Player.Character.Position);
                                    Settings.SetValue("P2Stop17H", "USERSTOPQ", Player.Character.Heading);
                                    P2Stop17 = false;
                                    BStop18 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop18)
                            {
                                // Stop 18 uses category USERSTOPR; its three captures end by
                                // arming BStop19.
                                if (BStop18)
                                {
                                    Settings.SetValue("BusStop18", "USERSTOPR", Player.Character.Position);
                                    Settings.SetValue("BStop18H", "USERSTOPR", Player.Character.Heading);
                                    BStop18 = false;
                                    P1Stop18 = true;

                                    setped2 = false;
                                    setstop18 = true;
                                }

                                else if (P1Stop18)
                                {
                                    Settings.SetValue("P1Stop18", "USERSTOPR", Player.Character.Position);
                                    Settings.SetValue("P1Stop18H", "USERSTOPR", Player.Character.Heading);
                                    P1Stop18 = false;
                                    P2Stop18 = true;

                                    setstop18 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop18)
                                {
                                    Settings.SetValue("P2Stop18", "USERSTOPR", Player.Character.Position);
                                    Settings.SetValue("P2Stop18H", "USERSTOPR", Player.Character.Heading);
                                    P2Stop18 = false;
                                    BStop19 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop19)
                            {
                                // Stop 19 uses category USERSTOPS; its three captures end by
                                // arming BStop20.
                                if (BStop19)
                                {
                                    Settings.SetValue("BusStop19", "USERSTOPS", Player.Character.Position);
                                    Settings.SetValue("BStop19H", "USERSTOPS", Player.Character.Heading);
                                    BStop19 = false;
                                    P1Stop19 = true;

                                    setped2 = false;
                                    setstop19 = true;
                                }

                                else if (P1Stop19)
                                {
                                    Settings.SetValue("P1Stop19", "USERSTOPS", Player.Character.Position);
                                    Settings.SetValue("P1Stop19H", "USERSTOPS", Player.Character.Heading);
                                    P1Stop19 = false;
                                    P2Stop19 = true;

                                    setstop19 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop19)
                                {
                                    Settings.SetValue("P2Stop19", "USERSTOPS", Player.Character.Position);
                                    Settings.SetValue("P2Stop19H", "USERSTOPS", Player.Character.Heading);
                                    P2Stop19 = false;
                                    BStop20 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }

                            else if (textstop20)
                            {
                                // Stop 20, the last, uses category USERSTOPT.
                                if (BStop20)
                                {
                                    Settings.SetValue("BusStop20", "USERSTOPT", Player.Character.Position);
                                    Settings.SetValue("BStop20H", "USERSTOPT", Player.Character.Heading);
                                    BStop20 = false;
                                    P1Stop20 = true;

                                    setped2 = false;
                                    setstop20 = true;
                                }

                                else if (P1Stop20)
                                {
                                    Settings.SetValue("P1Stop20", "USERSTOPT", Player.Character.Position);
                                    Settings.SetValue("P1Stop20H", "USERSTOPT", Player.Character.Heading);
                                    P1Stop20 = false;
                                    P2Stop20 = true;

                                    setstop20 = false;
                                    setped1 = true;
                                }

                                else if (P2Stop20)
                                {
                                    Settings.SetValue("P2Stop20", "USERSTOPT", Player.Character.Position);
                                    Settings.SetValue("P2Stop20H", "USERSTOPT", Player.Character.Heading);
                                    P2Stop20 = false;
                                    // After the last capture of stop 20 the armed bus-position
                                    // flag wraps to BStop1, matching the cursor's wrap from stop
                                    // 20 to stop 1.
                                    BStop1 = true;

                                    setped1 = false;
                                    setped2 = true;
                                }
                            }
                        }
                     
                }
            }

            // Save Stop Positions
            else if (e.Key == PosSave)
            {
                // PosSave works only with the mod on and UserStops set.
                if (App_On)
                {
                    if (UserStops)
                    {
                        // SaveCopyTo writes a copy of the Settings object, where every PosSelect
                        // capture above was stored, to BusMod.xml.
                        Settings.SaveCopyTo("BusMod.xml");
                        GTA.Game.DisplayText("Copy Saved To /GTAIV/BusMod.xml", 5000);
                    }
                }
            }

            // Enable/Disable User Stop Selection And Piority Placement
            else if (e.Key == EnableSetKeys)
            {
                // EnableSetKeys toggles stop editing while the mod is on. Turning it on only sets
                // UserStops. Turning it off also clears all 20 textstop flags and setped1 and
                // setped2, so PosSelect has no selected stop until SelectStop is pressed again.
                if (App_On)
                {
                    if (!UserStops)
                    {
                        UserStops = true;
                    }

                    else if (UserStops)
                    {
                        // The BSStop cursor is not reset, so after editing is turned back on,
                        // selection resumes at the stop after the last one picked. The BStop,
                        // P1Stop, P2Stop and setstop flags also keep their values.
                        UserStops = false;

                        textstop1 = false;
                        textstop2 = false;
                        textstop3 = false;
                        textstop4 = false;
                        textstop5 = false;
                        textstop6 = false;
                        textstop7 = false;
                        textstop8 = false;
                        textstop9 = false;
                        textstop10 = false;
                        textstop11 = false;
                        textstop12 = false;
                        textstop13 = false;
                        textstop14 = false;
                        textstop15 = false;
                        textstop16 = false;
                        textstop17 = false;
                        textstop18 = false;
                        textstop19 = false;
                        textstop20 = false;

                        // setped1 and setped2 are cleared with the textstop flags, so no
                        // capture-step marker stays raised while editing is off.
                        setped1 = false;
                        setped2 = false;
                    }
                }
            }
        }
        #endregion Key Handling
    }
}
