/*
 * Declares the shared instance state of the BusMod script: references to world objects, vehicles,
 * peds, a blip and camera data, followed by a large set of boolean flags, keyboard bindings and
 * per-stop float values. Because BusMod is partial, every other part of the class reads and writes
 * these same fields. Nothing here assigns any field, so class references start as null, bools as
 * false, floats as 0 and each Keys field as Keys.None until other code sets them.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using Object = GTA.Object;

namespace Quaveria
{
    public partial class BusMod : Script
    {
        //Objects
        Object objDepot;
        /// <summary>
        /// The CRArrow and five StartArrow object references are separate fields. Each one stays
        /// null until it is assigned.
        /// </summary>
        Object CRArrow1;
        Object StartArrow1;
        Object StartArrow2;
        Object StartArrow3;
        Object StartArrow4;
        Object StartArrow5;
        
        /// <summary>
        /// There are twenty-one sign fields: sign, then sign1 through sign20. Code that handles all
        /// of them has to name each field, because they are not held in a collection.
        /// </summary>
        Object sign;
        Object sign1;
        Object sign2;
        Object sign3;
        Object sign4;
        Object sign5;
        Object sign6;
        Object sign7;
        Object sign8;
        Object sign9;
        Object sign10;
        Object sign11;
        Object sign12;
        Object sign13;
        Object sign14;
        Object sign15;
        Object sign16;
        Object sign17;
        Object sign18;
        Object sign19;
        Object sign20;
        
        /// <summary>
        /// A general-purpose object reference with no fixed role in this file.
        /// </summary>
        Object obj;

        /// <summary>
        /// The only Blip field, so at most one blip can be referenced from here at a time.
        /// </summary>
        Blip theblip;

        /// <summary>
        /// Three vehicle fields, matched by number to the three driver peds declared below them.
        /// </summary>
        Vehicle veh1;
        Vehicle veh2;
        Vehicle veh3;

        Ped pedDriver1;
        Ped pedDriver2;
        Ped pedDriver3;

        /// <summary>
        /// A single ped and vehicle pair, kept apart from the numbered driver and vehicle fields.
        /// </summary>
        Ped ped;
        Vehicle veh;

        /// <summary>
        /// Three camera vectors declared as separate fields. Any position derived from an offset
        /// and rotation has to be computed and stored by other code.
        /// </summary>
        Vector3 CamOffset;
        Vector3 CamRotation;
        Vector3 CamPosition;

        /// <summary>
        /// A bone value held together with the camera fields.
        /// </summary>
        Bone Nbone;

        /// <summary>
        /// An object reference listed with the camera state.
        /// </summary>
        Object objCam;

        /// <summary>
        /// Holds a GTA.SkinTemplate, so a skin can be kept in this field and applied again later.
        /// </summary>
        GTA.SkinTemplate SavedSkin;

        /// <summary>
        /// Four task sequence references, one named for driving and three for races. Each is null
        /// until built.
        /// </summary>
        TaskSequence DriveTask;
        TaskSequence Race1Task;
        TaskSequence Race2Task;
        TaskSequence Race3Task;

        //Bools
        bool App_On;
        /// <summary>
        /// App_On, App1_On and App2_On are independent bools, so any of them can be true at the
        /// same time.
        /// </summary>
        bool App1_On;
        bool App2_On;
        bool HeadingText;
        bool KeyList;
        /// <summary>
        /// Radio1On is followed by twenty flags, BeatOn through WKKTOn. They are independent bools,
        /// so nothing here stops several of them being true together. If only one should be on at a
        /// time, the code that sets them has to keep that rule.
        /// </summary>
        bool Radio1On;
        bool BeatOn;
        bool ClassicsOn;
        bool ElectroChocOn;
        bool FusionOn;
        bool IF99On;
        bool IndependanceOn;
        bool IntegrityOn;
        bool JazzOn;
        bool K109On;
        bool LCHCOn;
        bool LibertyRockOn;
        bool MassiveOn;
        bool PLROn;
        bool RadioBrokerOn;
        bool SanJuanSoundsOn;
        bool TheJourneyOn;
        bool TuffOn;
        bool VibeOn;
        bool VladivostokOn;
        bool WKKTOn;
        bool Route_On;
        bool TempText;
        bool Bomb_Armed;
        bool Frenzy_On;
        /// <summary>
        /// The five route flags, A to E, are separate bools, and only the code that sets them can
        /// keep them exclusive.
        /// </summary>
        bool Route_A;
        bool Route_B;
        bool Route_C;
        bool Route_D;
        bool Route_E;
        /// <summary>
        /// The ten race flags and RaceOn are separate fields, so RaceOn does not track the numbered
        /// flags by itself.
        /// </summary>
        bool Race1_On;
        bool Race2_On;
        bool Race3_On;
        bool Race4_On;
        bool Race5_On;
        bool Race6_On;
        bool Race7_On;
        bool Race8_On;
        bool Race9_On;
        bool Race10_On;
        bool RaceOn;
        bool ModText1;
        bool ModText2;
        bool Cam1;
        bool UserStops;
        bool FailText;
        bool HelpText;
        /// <summary>
        /// The BSStop flags are numbered 2 through 20, nineteen fields in all.
        /// </summary>
        bool BSStop2;
        bool BSStop3;
        bool BSStop4;
        bool BSStop5;
        bool BSStop6;
        bool BSStop7;
        bool BSStop8;
        bool BSStop9;
        bool BSStop10;
        bool BSStop11;
        bool BSStop12;
        bool BSStop13;
        bool BSStop14;
        bool BSStop15;
        bool BSStop16;
        bool BSStop17;
        bool BSStop18;
        bool BSStop19;
        bool BSStop20;

        /// <summary>
        /// The BStop flags cover stops 1 through 20.
        /// </summary>
        bool BStop1;
        bool BStop2;
        bool BStop3;
        bool BStop4;
        bool BStop5;
        bool BStop6;
        bool BStop7;
        bool BStop8;
        bool BStop9;
        bool BStop10;
        bool BStop11;
        bool BStop12;
        bool BStop13;
        bool BStop14;
        bool BStop15;
        bool BStop16;
        bool BStop17;
        bool BStop18;
        bool BStop19;
        bool BStop20;

        /// <summary>
        /// Among the bools, P2Stop1 stands alone. From stop 2 to stop 20 each number has both a
        /// P1Stop and a P2Stop flag.
        /// </summary>
        bool P2Stop1;

        bool P1Stop2;
        bool P2Stop2;

        bool P1Stop3;
        bool P2Stop3;

        bool P1Stop4;
        bool P2Stop4;

        bool P1Stop5;
        bool P2Stop5;

        bool P1Stop6;
        bool P2Stop6;

        bool P1Stop7;
        bool P2Stop7;

        bool P1Stop8;
        bool P2Stop8;

        bool P1Stop9;
        bool P2Stop9;

        bool P1Stop10;
        bool P2Stop10;

        bool P1Stop11;
        bool P2Stop11;

        bool P1Stop12;
        bool P2Stop12;

        bool P1Stop13;
        bool P2Stop13;

        bool P1Stop14;
        bool P2Stop14;

        bool P1Stop15;
        bool P2Stop15;

        bool P1Stop16;
        bool P2Stop16;

        bool P1Stop17;
        bool P2Stop17;

        bool P1Stop18;
        bool P2Stop18;

        bool P1Stop19;
        bool P2Stop19;

        bool P1Stop20;
        bool P2Stop20;

        /// <summary>
        /// Twenty textstop flags, one for each stop number from 1 to 20.
        /// </summary>
        bool textstop1;
        bool textstop2;
        bool textstop3;
        bool textstop4;
        bool textstop5;
        bool textstop6;
        bool textstop7;
        bool textstop8;
        bool textstop9;
        bool textstop10;
        bool textstop11;
        bool textstop12;
        bool textstop13;
        bool textstop14;
        bool textstop15;
        bool textstop16;
        bool textstop17;
        bool textstop18;
        bool textstop19;
        bool textstop20;

        /// <summary>
        /// Twenty setstop flags, numbered the same way as the textstop flags.
        /// </summary>
        bool setstop1;
        bool setstop2;
        bool setstop3;
        bool setstop4;
        bool setstop5;
        bool setstop6;
        bool setstop7;
        bool setstop8;
        bool setstop9;
        bool setstop10;
        bool setstop11;
        bool setstop12;
        bool setstop13;
        bool setstop14;
        bool setstop15;
        bool setstop16;
        bool setstop17;
        bool setstop18;
        bool setstop19;
        bool setstop20;

        /// <summary>
        /// setped1 and setped2 come before the station flag and the numbered stop flags.
        /// </summary>
        bool setped1;
        bool setped2;
        bool station;
        /// <summary>
        /// The stop flags run from stop1 to stop21, then RaceTextOn, then stop23.
        /// </summary>
        bool stop1;
        bool stop2;
        bool stop3;
        bool stop4;
        bool stop5;
        bool stop6;
        bool stop7;
        bool stop8;
        bool stop9;
        bool stop10;
        bool stop11;
        bool stop12;
        bool stop13;
        bool stop14;
        bool stop15;
        bool stop16;
        bool stop17;
        bool stop18;
        bool stop19;
        bool stop20;
        bool stop21;
        bool RaceTextOn;
        bool stop23;

      //Keys
        System.Windows.Forms.Keys AppOn;
        /// <summary>
        /// Thirty-seven Keys bindings, counting AppOn above this line. Each one is Keys.None until
        /// other code assigns it. The race keys are Race1 to Race9 plus Race0.
        /// </summary>
        System.Windows.Forms.Keys AppOff;
        System.Windows.Forms.Keys StartRoute;
        System.Windows.Forms.Keys EnterBus;
        System.Windows.Forms.Keys BusBomb;
        System.Windows.Forms.Keys BusFrenzy;
        System.Windows.Forms.Keys ChangeSkin;
        System.Windows.Forms.Keys Repair;
        System.Windows.Forms.Keys RadioOn;
        System.Windows.Forms.Keys RadioNext;
        System.Windows.Forms.Keys RadioPrevious;
        System.Windows.Forms.Keys RadioOff;
        System.Windows.Forms.Keys Position;
        System.Windows.Forms.Keys TrafficOff;
        System.Windows.Forms.Keys TrafficOn;
        System.Windows.Forms.Keys SpawnBus;
        System.Windows.Forms.Keys Teleport;
        System.Windows.Forms.Keys RacesOn;
        System.Windows.Forms.Keys Race1;
        System.Windows.Forms.Keys Race2;
        System.Windows.Forms.Keys Race3;
        System.Windows.Forms.Keys Race4;
        System.Windows.Forms.Keys Race5;
        System.Windows.Forms.Keys Race6;
        System.Windows.Forms.Keys Race7;
        System.Windows.Forms.Keys Race8;
        System.Windows.Forms.Keys Race9;
        System.Windows.Forms.Keys Race0;
        System.Windows.Forms.Keys Banter;
        System.Windows.Forms.Keys TextFail;
        System.Windows.Forms.Keys EnableSetKeys;
        System.Windows.Forms.Keys SelectStop;
        System.Windows.Forms.Keys PosSelect;
        System.Windows.Forms.Keys PosSave;
        System.Windows.Forms.Keys Fines;
        System.Windows.Forms.Keys KeyListKey;
        System.Windows.Forms.Keys CameraOn;

        /// <summary>
        /// Sixty floats in groups of three: BStop, P1Stop and P2Stop for each stop from 1 to 20.
        /// All of them start at 0.
        /// </summary>
        float BStop1EH;
        float P1Stop1EH;
        float P2Stop1EH;
        float BStop2EH;
        float P1Stop2EH;
        float P2Stop2EH;
        float BStop3EH;
        float P1Stop3EH;
        float P2Stop3EH;
        float BStop4EH;
        float P1Stop4EH;
        float P2Stop4EH;
        float BStop5EH;
        float P1Stop5EH;
        float P2Stop5EH;
        float BStop6EH;
        float P1Stop6EH;
        float P2Stop6EH;
        float BStop7EH;
        float P1Stop7EH;
        float P2Stop7EH;
        float BStop8EH;
        float P1Stop8EH;
        float P2Stop8EH;
        float BStop9EH;
        float P1Stop9EH;
        float P2Stop9EH;
        float BStop10EH;
        float P1Stop10EH;
        float P2Stop10EH;
        float BStop11EH;
        float P1Stop11EH;
        float P2Stop11EH;
        float BStop12EH;
        float P1Stop12EH;
        float P2Stop12EH;
        float BStop13EH;
        float P1Stop13EH;
        float P2Stop13EH;
        float BStop14EH;
        float P1Stop14EH;
        float P2Stop14EH;
        float BStop15EH;
        float P1Stop15EH;
        float P2Stop15EH;
        float BStop16EH;
        float P1Stop16EH;
        float P2Stop16EH;
        float BStop17EH;
        float P1Stop17EH;
        float P2Stop17EH;
        float BStop18EH;
        float P1Stop18EH;
        float P2Stop18EH;
        float BStop19EH;
        float P1Stop19EH;
        float P2Stop19EH;
        float BStop20EH;
        float P1Stop20EH;
        float P2Stop20EH;

        /// <summary>
        /// camHeading starts at 0 until it is assigned.
        /// </summary>
        float camHeading;
        /// <summary>
        /// Three final flags, StationStart, NeedBuses and IconHelp, all false by default.
        /// </summary>
        bool StationStart;
        bool NeedBuses;
        bool IconHelp;
    }
}
