/*
 * Sets up a bus-driving script for the game. The BusMod class holds fixed map coordinates for the
 * depot, four built-in routes, their passenger points and eight race grids, plus twenty user stops
 * and two user race grids that come from settings. Its constructor first records the player's skin
 * and then overwrites most field defaults with values from the settings file. It then attaches
 * fourteen key handlers, loads five route files into the location lists and adds one more key
 * handler. Last, it hooks the per-frame tick and text drawing. Nearly every value the later
 * handlers read is therefore either a literal declared here or a settings value read once at load
 * time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using GTA;
using GTA.Native;

namespace Quaveria
{
	public partial class BusMod : Script
	{
		/// <summary>
		/// Each list holds the points loaded from one route file, RouteA.xml through RouteE.xml. A
		/// list stays empty until its Load method fills it in the constructor.
		/// </summary>
		List<TeleportLocationA> LocationsA = new List<TeleportLocationA>(); // Declaration
		/// <summary>
		/// Each list has its own element type, TeleportLocationA through TeleportLocationE. A point
		/// built for one route's list cannot be added to another route's list without first being
		/// turned into that list's type.
		/// </summary>
		List<TeleportLocationB> LocationsB = new List<TeleportLocationB>(); // Declaration
		List<TeleportLocationC> LocationsC = new List<TeleportLocationC>(); // Declaration
		List<TeleportLocationD> LocationsD = new List<TeleportLocationD>(); // Declaration
		List<TeleportLocationE> LocationsE = new List<TeleportLocationE>(); // Declaration

		// bus stations
		private Vector3 BusStationA1 = new Vector3(997.62f, 286.33f, 31.00f);
		/// <summary>
		/// Each depot point sits next to one of the BusStation markers below and shares its Z
		/// height band, about 31.
		/// </summary>
		private Vector3 DepotBus1 = new Vector3(1002.49f, 269.95f, 31.46f);
		private Vector3 DepotBus2 = new Vector3(1011.95f, 284.33f, 31.46f);
		private Vector3 DepotBus3 = new Vector3(1024.43f, 303.95f, 31.48f);
		private Vector3 DepotBus4 = new Vector3(1026.13f, 266.89f, 31.46f);
		private Vector3 DepotBus5 = new Vector3(1044.11f, 255.04f, 31.45f);
		/// <summary>
		/// All five station markers and BusStationA1 sit at Z 31.00 exactly, while the depot points
		/// run from Z 31.45 to 31.48, about 0.46 higher. For example, BusStationA at (1003.08,
		/// 280.18) and DepotBus1 at (1002.49, 269.95) differ by about 10 units in Y and 0.6 in X.
		/// </summary>
		private Vector3 BusStationA = new Vector3(1003.08f, 280.18f, 31.00f);
		private Vector3 BusStationB = new Vector3(1010.10f, 290.86f, 31.00f);
		private Vector3 BusStationC = new Vector3(1018.88f, 304.37f, 31.00f);
		private Vector3 BusStationD = new Vector3(1021.33f, 270.06f, 31.00f);
		private Vector3 BusStationE = new Vector3(1039.08f, 258.3f, 31.00f);
         
		// A, stops on the Prison to Krapea Route
		private Vector3 BusStop1 = new Vector3(1190.39f, 190.93f, 31.98f);
		/// <summary>
		/// Route A lists 22 stop points, BusStop1 to BusStop22, and only the number in each name
		/// orders them. BusStop2 at (2334.92, 365.26, 5.91) lies about 24 units from route C's
		/// BusStop3C (2335.75, 389.25, 5.92). The two routes reach almost the same spot there, at
		/// the largest X any stop here uses.
		/// </summary>
		private Vector3 BusStop2 = new Vector3(2334.92f, 365.26f, 5.91f);
		private Vector3 BusStop3 = new Vector3(1813.58f, 510.92f, 28.42f);
		private Vector3 BusStop4 = new Vector3(1761.82f, 566.33f, 28.54f);
		private Vector3 BusStop5 = new Vector3(1340.89f, 391.15f, 22.66f);
		private Vector3 BusStop6 = new Vector3(127.13f, 739.58f, 14.66f);
		private Vector3 BusStop7 = new Vector3(127.60f, 892.95f, 14.66f);
		private Vector3 BusStop8 = new Vector3(-2.54f, 1176.81f, 14.75f);
		private Vector3 BusStop9 = new Vector3(-373.22f, 1113.54f, 14.72f);
		/// <summary>
		/// BusStop9, BusStop10 and BusStop11 share X within about one unit (-373.22, -373.16,
		/// -374.26). They are spaced about 227 and 445 units apart in Y, 1113.54 to 886.70 to
		/// 441.79.
		/// </summary>
		private Vector3 BusStop10 = new Vector3(-373.16f, 886.70f, 14.69f);
		private Vector3 BusStop11 = new Vector3(-374.26f, 441.79f, 14.34f);
		private Vector3 BusStop12 = new Vector3(-213.63f, 98.08f, 14.71f);
		private Vector3 BusStop13 = new Vector3(-460.25f, 5.68f, 9.30f);
		private Vector3 BusStop14 = new Vector3(-373.90f, -119.31f, 14.10f);
		/// <summary>
		/// BusStop15 to BusStop17 sit between Z 4.95 and 5.15, and BusStop2 is the only other A
		/// stop below Z 6. Twelve A stops sit between Z 14.10 and 14.77.
		/// </summary>
		private Vector3 BusStop15 = new Vector3(-89.20f, -799.37f, 5.15f);
		private Vector3 BusStop16 = new Vector3(242.25f, -739.75f, 4.95f);
		private Vector3 BusStop17 = new Vector3(227.91f, -435.55f, 4.98f);
		private Vector3 BusStop18 = new Vector3(127.05f, 161.14f, 14.77f);
		private Vector3 BusStop19 = new Vector3(-3.72f, 624.70f, 14.63f);
		private Vector3 BusStop20 = new Vector3(-457.52f, 431.02f, 9.82f);
		private Vector3 BusStop21 = new Vector3(7.46f, 134.27f, 14.62f);
		/// <summary>
		/// BusStop22 at (44.67, 219.16) is the last A stop. Passenger34, the last A passenger
		/// point, lies about 5.6 units from it.
		/// </summary>
		private Vector3 BusStop22 = new Vector3(44.67f, 219.16f, 14.74f);
		// B, stops on the  Dwello to Krapea Route
		private Vector3 BusStop1B = new Vector3(974.28f, -138.49f, 23.98f);
		/// <summary>
		/// Route B holds 21 stop points, BusStop1B to BusStop21B. Its first stop at Z 23.98 and
		/// BusStop17B at Z 24.00 are the only B stops above Z 23. Most of the others sit near Z
		/// 14.7 or 9.8.
		/// </summary>
		private Vector3 BusStop2B = new Vector3(92.68f, -404.49f, 14.71f);
		private Vector3 BusStop3B = new Vector3(-58.89f, -433.62f, 14.73f);
		private Vector3 BusStop4B = new Vector3(-91.87f, -775.03f, 5.14f);
		private Vector3 BusStop5B = new Vector3(-452.89f, -75.66f, 9.80f);
		private Vector3 BusStop6B = new Vector3(-451.93f, 89.91f, 9.81f);
		private Vector3 BusStop7B = new Vector3(-449.28f, 485.78f, 9.79f);
		private Vector3 BusStop8B = new Vector3(-353.80f, 728.38f, 14.67f);
		private Vector3 BusStop9B = new Vector3(-353.34f, 1111.93f, 14.68f);
		private Vector3 BusStop10B = new Vector3(-402.86f, 1178.00f, 14.24f);
		private Vector3 BusStop11B = new Vector3(-795.76f, 1075.87f, 11.03f);
		private Vector3 BusStop12B = new Vector3(-1093.82f, 882.69f, 22.77f);
		private Vector3 BusStop13B = new Vector3(-1171.27f, 848.58f, 19.51f);
		/// <summary>
		/// BusStop14B at Z 3.83 is the lowest B stop. Route D's BusStop17D, also at Z 3.83, lies
		/// about 12.5 units away at (-986.05, 724.40).
		/// </summary>
		private Vector3 BusStop14B = new Vector3(-997.02f, 718.33f, 3.83f);
		private Vector3 BusStop15B = new Vector3(-949.11f, 909.69f, 13.65f);
		private Vector3 BusStop16B = new Vector3(-1026.40f, 1020.04f, 13.55f);
		/// <summary>
		/// BusStop17B lies about 8.5 units from route D's BusStop13D (-985.06, 1249.14, 24.11), and
		/// the two differ by only 0.11 in Z.
		/// </summary>
		private Vector3 BusStop17B = new Vector3(-981.97f, 1241.22f, 24.00f);
		private Vector3 BusStop18B = new Vector3(-7.20f, 1157.62f, 14.72f);
		/// <summary>
		/// BusStop19B and route C's BusStop14C (35.34, 1069.08) are about 0.33 units apart. Moving
		/// one of them without the other separates two stops that now nearly coincide.
		/// </summary>
		private Vector3 BusStop19B = new Vector3(35.27f, 1069.40f, 14.60f);
		private Vector3 BusStop20B = new Vector3(35.47f, 750.77f, 14.60f);
		/// <summary>
		/// BusStop21B and route C's BusStop15C (-59.42, 308.44) are about 1.4 units apart. Their
		/// nearby passenger points, Passenger28B and Passenger21C, differ by only about 0.22.
		/// </summary>
		private Vector3 BusStop21B = new Vector3(-59.31f, 307.08f, 14.73f);
		// C, stops on the Bermin to Krapea Route
		private Vector3 BusStop1C = new Vector3(1153.23f, 467.99f, 29.12f);
		/// <summary>
		/// Route C lists 21 stop points, starting at BusStop1C (1153.23, 467.99). Its third stop is
		/// the one near route A's second, the largest X of any stop in these routes.
		/// </summary>
		private Vector3 BusStop2C = new Vector3(1263.43f, 503.83f, 27.95f);
		private Vector3 BusStop3C = new Vector3(2335.75f, 389.25f, 5.92f);
		private Vector3 BusStop4C = new Vector3(1255.72f, -564.40f, 13.34f);
		private Vector3 BusStop5C = new Vector3(958.26f, -564.43f, 14.18f);
		private Vector3 BusStop6C = new Vector3(919.70f, -435.84f, 15.86f);
		private Vector3 BusStop7C = new Vector3(136.49f, -423.24f, 14.71f);
		private Vector3 BusStop8C = new Vector3(227.96f, -333.14f, 8.88f);
		private Vector3 BusStop9C = new Vector3(127.68f, 10.92f, 14.71f);
		private Vector3 BusStop10C = new Vector3(-449.70f, 410.01f, 9.79f);
		private Vector3 BusStop11C = new Vector3(-449.55f, 1308.96f, 18.54f);
		private Vector3 BusStop12C = new Vector3(-257.53f, 1473.49f, 20.38f);
        private Vector3 BusStop13C = new Vector3(-121.90f, 1540.32f, 18.38f);
		private Vector3 BusStop14C = new Vector3(35.34f, 1069.08f, 14.61f);
		private Vector3 BusStop15C = new Vector3(-59.42f, 308.44f, 14.72f);
		private Vector3 BusStop16C = new Vector3(-59.51f, -327.59f, 14.71f);
		private Vector3 BusStop17C = new Vector3(-10.25f, -497.55f, 14.71f);
		private Vector3 BusStop18C = new Vector3(136.13f, -533.72f, 14.62f);
		private Vector3 BusStop19C = new Vector3(92.47f, -564.58f, 14.72f);
		private Vector3 BusStop20C = new Vector3(106.09f, -740.46f, 4.90f);
		/// <summary>
		/// BusStop21C at (144.09, -473.38) is the last C stop. It lies about 51 units from
		/// BusStop7C (136.49, -423.24), mostly along Y.
		/// </summary>
		private Vector3 BusStop21C = new Vector3(144.09f, -473.38f, 14.72f);
		// endofthe line
		private Vector3 EndOfLine = new Vector3(1108.53f, 255.50f, 31.25f);
		// D, stops on the to/from Fort Zancudo to waterfall -dutch london -humane
		private Vector3 BusStop1D = new Vector3(1073.96f, 451.04f, 19.37f);
		/// <summary>
		/// Route D has 20 stop points, BusStop1D to BusStop20D. BusStop20D at Z 37.38 is the
		/// highest stop in any route here. The first and last D stops are about 177 units apart.
		/// </summary>
		private Vector3 BusStop2D = new Vector3(889.92f, 558.89f, 20.83f);
		private Vector3 BusStop3D = new Vector3(848.78f, 754.43f, 6.50f);
		private Vector3 BusStop4D = new Vector3(1302.15f, 975.51f, 12.27f);
		/// <summary>
		/// BusStop5D has the largest Y of any D stop, 1711.62. BusStop10D at 1709.51 is close in Y
		/// but lies about 957 units away in X.
		/// </summary>
		private Vector3 BusStop5D = new Vector3(1303.14f, 1711.62f, 15.45f);
		private Vector3 BusStop6D = new Vector3(1174.36f, 1661.01f, 15.32f);
		private Vector3 BusStop7D = new Vector3(912.70f, 1659.23f, 15.62f);
		private Vector3 BusStop8D = new Vector3(734.59f, 1533.11f, 17.38f);
		private Vector3 BusStop9D = new Vector3(560.55f, 1460.07f, 8.97f);
		private Vector3 BusStop10D = new Vector3(346.57f, 1709.51f, 14.50f);
		private Vector3 BusStop11D = new Vector3(-382.31f, 1382.63f, 12.74f);
		private Vector3 BusStop12D = new Vector3(-460.40f, 1205.84f, 13.42f);
		private Vector3 BusStop13D = new Vector3(-985.06f, 1249.14f, 24.11f);
		private Vector3 BusStop14D = new Vector3(-1172.46f, 1330.22f, 22.97f);
		private Vector3 BusStop15D = new Vector3(-1467.50f, 1035.26f, 23.03f);
		private Vector3 BusStop16D = new Vector3(-1330.72f, 807.52f, 18.16f);
		private Vector3 BusStop17D = new Vector3(-986.05f, 724.40f, 3.83f);
		private Vector3 BusStop18D = new Vector3(-354.26f, 594.79f, 14.79f);
		private Vector3 BusStop19D = new Vector3(46.43f, 975.81f, 13.27f);
		private Vector3 BusStop20D = new Vector3(1134.58f, 617.65f, 37.38f);

		//A, Passenger Locations
		private Vector3 Passenger1 = new Vector3(1193.39f, 192.01f, 32.61f);
		/// <summary>
		/// Route A has 34 passenger points for 22 stops, about 1.5 per stop. Passenger1 and
		/// Passenger2 are both 3.0 units greater in X than BusStop1 and sit on either side of its
		/// Y, 192.01 and 188.56 against 190.93. Passenger3 to Passenger5 lie 4.6 to 6.3 units from
		/// BusStop2.
		/// </summary>
		private Vector3 Passenger2 = new Vector3(1193.42f, 188.56f, 32.60f);
		private Vector3 Passenger3 = new Vector3(2339.14f, 363.42f, 6.09f);
		private Vector3 Passenger4 = new Vector3(2338.89f, 361.79f, 6.09f);
		private Vector3 Passenger5 = new Vector3(2340.15f, 361.77f, 6.09f);
		private Vector3 Passenger6 = new Vector3(1817.20f, 515.38f, 28.52f);
		private Vector3 Passenger7 = new Vector3(1759.50f, 568.48f, 29.12f);
		private Vector3 Passenger8 = new Vector3(1337.60f, 394.16f, 22.66f);
        private Vector3 Passenger9 = new Vector3(130.55f, 744.32f, 14.72f);
		private Vector3 Passenger10 = new Vector3(130.58f, 741.43f, 14.72f);
		private Vector3 Passenger11 = new Vector3(130.82f, 899.62f,14.72f);
		private Vector3 Passenger12 = new Vector3(-6.04f, 1180.39f, 14.77f);
		private Vector3 Passenger13 = new Vector3(-4.28f, 1180.22f, 14.77f);
		private Vector3 Passenger14 = new Vector3(-377.04f,1109.82f, 14.74f);
		private Vector3 Passenger15 = new Vector3(-377.01f,883.75f, 14.72f);
		private Vector3 Passenger16 = new Vector3(-377.21f,887.43f, 14.73f);
		private Vector3 Passenger17 = new Vector3(-376.60f,440.83f, 14.77f);
		private Vector3 Passenger18 = new Vector3(-216.98f,93.89f, 14.76f);
		private Vector3 Passenger19 = new Vector3(-216.91f,96.03f, 14.76f);
		/// <summary>
		/// Passenger20 at (-462.49, 4.89, 9.86) is about 2.4 units from BusStop13 and is the only A
		/// passenger point in that area.
		/// </summary>
		private Vector3 Passenger20 = new Vector3(-462.49f,4.89f,9.86f);
		private Vector3 Passenger21 = new Vector3(-376.46f,-118.46f, 14.66f);
		private Vector3 Passenger22 = new Vector3(-376.45f,-120.49f, 14.66f);
		private Vector3 Passenger23 = new Vector3(-84.83f,-804.16f, 5.20f);
		private Vector3 Passenger24 = new Vector3(-90.23f,-802.49f,5.19f);
		private Vector3 Passenger25 = new Vector3(245.69f,-742.73f,4.95f);
		private Vector3 Passenger26 = new Vector3(231.17f, -430.32f, 5.01f);
		private Vector3 Passenger27 = new Vector3(231.10f, -433.27f, 5.01f);
		private Vector3 Passenger28 = new Vector3(130.42f, 166.09f, 14.79f);
		private Vector3 Passenger29 = new Vector3(-10.28f, 628.82f, 14.66f);
		private Vector3 Passenger30 = new Vector3(-460.73f, 426.88f, 9.84f);
		private Vector3 Passenger31 = new Vector3(-460.61f, 428.74f, 9.84f);
		private Vector3 Passenger32 = new Vector3(12.17f, 131.22f, 14.76f);
		private Vector3 Passenger33 = new Vector3(9.52f, 131.34f, 14.77f);
		private Vector3 Passenger34 = new Vector3(47.57f, 223.91f, 14.81f);
		//B, Passenger Locations
		private Vector3 Passenger1B = new Vector3(972.71f,-144.38f, 24.09f);
		/// <summary>
		/// Route B has 28 passenger points for 21 stops. Passenger1B at (972.71, -144.38) lies
		/// about 6.1 units from BusStop1B, and no other B passenger point is near that stop.
		/// </summary>
		private Vector3 Passenger2B = new Vector3(87.37f,-401.43f, 14.77f);
		private Vector3 Passenger3B = new Vector3(90.20f,-401.39f, 14.77f);
		private Vector3 Passenger4B = new Vector3(-62.34f,-438.30f, 14.76f);
		private Vector3 Passenger5B = new Vector3(-97.16f,-771.86f, 5.21f);
		private Vector3 Passenger6B = new Vector3(-450.25f,-70.85f, 9.86f);
		private Vector3 Passenger7B = new Vector3(-450.22f,-72.37f, 9.86f);
		private Vector3 Passenger8B = new Vector3(-448.84f,92.7f, 9.83f);
		private Vector3 Passenger9B = new Vector3(-446.68f,490.54f, 9.86f);
		private Vector3 Passenger10B = new Vector3(-446.87f,488.77f, 9.86f);
		private Vector3 Passenger11B = new Vector3(-350.31f,732.14f, 14.81f);
		private Vector3 Passenger12B = new Vector3(-350.43f,1113.2f, 14.83f);
		private Vector3 Passenger13B = new Vector3(-407.68f,1180.63f, 14.10f);
		private Vector3 Passenger14B = new Vector3(-798.73f,1072.83f, 11.05f);
		private Vector3 Passenger15B = new Vector3(-798.36f,1070.93f, 11.05f);		
		private Vector3 Passenger16B = new Vector3(-1097.23f,885.58f, 22.74f);
		private Vector3 Passenger17B = new Vector3(-1174.24f,843.85f,19.56f);
		/// <summary>
		/// Passenger18B and Passenger19B lie about 5.3 and 3.8 units from BusStop14B. Both sit at Z
		/// 3.97, 0.14 above that stop.
		/// </summary>
		private Vector3 Passenger18B = new Vector3(-991.89f,716.96f,3.97f);
		private Vector3 Passenger19B = new Vector3(-994.30f,715.62f, 3.97f);
		private Vector3 Passenger20B = new Vector3(-952.59f,912.97f, 13.68f);
		private Vector3 Passenger21B = new Vector3(-1023.65f,1024.44f, 13.56f);
		private Vector3 Passenger22B = new Vector3(-978.16f,1238.54f, 24.03f);
		private Vector3 Passenger23B = new Vector3(-2.49f,1154.54f, 14.77f);
		private Vector3 Passenger24B = new Vector3(-4.31f,1154.48f, 14.77f);
		private Vector3 Passenger25B = new Vector3(32.25f,1063.51f, 14.67f);
		private Vector3 Passenger26B = new Vector3(32.67f,744.6f, 14.67f);
		private Vector3 Passenger27B = new Vector3(-62.37f,302.59f, 14.80f);
		private Vector3 Passenger28B = new Vector3(-62.09f,304.07f, 14.79f);
		// c, passenger locations
		private Vector3 Passenger1C = new Vector3(1158.55f, 470.60f, 29.17f);
		/// <summary>
		/// Route C has 29 passenger points for 21 stops. Passenger1C and Passenger2C sit about 5.9
		/// and 4.6 units from BusStop1C at (1153.23, 468.0).
		/// </summary>
		private Vector3 Passenger2C = new Vector3(1157.64f, 469.11f,  29.19f);
		private Vector3 Passenger3C = new Vector3(1269.12f, 500.73f, 27.98f);
		private Vector3 Passenger4C = new Vector3(2340.30f, 394.34f, 6.09f);
		private Vector3 Passenger5C = new Vector3(2339.40f, 392.14f, 6.09f);
		private Vector3 Passenger6C = new Vector3(1250.31f, -561.41f, 13.47f);
		private Vector3 Passenger7C = new Vector3(953.03f, -561.47f, 14.22f);
		private Vector3 Passenger8C = new Vector3(922.43f, -430.33f, 16.09f);
		private Vector3 Passenger9C = new Vector3(922.5f, -432.07f, 16.05f);
		private Vector3 Passenger10C = new Vector3(133.56f, -428.6f, 14.75f);
		private Vector3 Passenger11C = new Vector3(133.39f, -426.16f, 14.76f);
		private Vector3 Passenger12C = new Vector3(231.08f, -328.26f, 9.08f);
		private Vector3 Passenger13C = new Vector3(130.28f, 14.79f, 14.76f);
		private Vector3 Passenger14C = new Vector3(-446.95f, 415.93f, 9.84f);
		private Vector3 Passenger15C = new Vector3(-446.87f, 414.05f, 9.84f);
		private Vector3 Passenger16C = new Vector3(-446.80f, 1313.96f, 18.23f);
		private Vector3 Passenger17C = new Vector3(-254.77f, 1479.79f, 20.44f);
		private Vector3 Passenger18C = new Vector3(-254.85f, 1477.38f, 20.44f);
		private Vector3 Passenger19C = new Vector3(-115.51f, 1537.48f, 18.44f);
		/// <summary>
		/// Passenger20C (31.82, 1063.14) and route B's Passenger25B (32.25, 1063.51) are about 0.57
		/// units apart. This matches the near-shared stop formed by BusStop14C and BusStop19B.
		/// </summary>
		private Vector3 Passenger20C = new Vector3(31.82f, 1063.14f, 14.67f);
		private Vector3 Passenger21C = new Vector3(-62.14f, 304.28f, 14.79f);
		/// <summary>
		/// Passenger22C lies about 0.79 units from route B's Passenger27B (-62.37, 302.59).
		/// </summary>
		private Vector3 Passenger22C = new Vector3(-62.52f, 301.81f, 14.81f);
		private Vector3 Passenger23C = new Vector3(-62.14f, -333.45f, 14.77f);
		private Vector3 Passenger24C = new Vector3(-3.49f, -500.69f, 14.77f);
		private Vector3 Passenger25C = new Vector3(132.91f, -539.66f, 14.77f);
		private Vector3 Passenger26C = new Vector3(132.91f, -536.85f, 14.77f);
		private Vector3 Passenger27C = new Vector3(88.41f, -561.48f, 14.77f);
		private Vector3 Passenger28C = new Vector3(111.69f, -740.59f, 4.96f);
		private Vector3 Passenger29C = new Vector3(147.26f, -468.09f, 14.76f);
		// d, passenger locations
		private Vector3 Passenger1D = new Vector3(1074.94f, 451.74f, 20.71f);
		/// <summary>
		/// Route D has 28 passenger points for 20 stops, and they sit higher above their stops than
		/// route A's do. Passenger1D is 1.34 above BusStop1D, and Passenger2D and Passenger3D are
		/// 1.40 above their stops, while route A's first two passenger points are about 0.63 above
		/// BusStop1.
		/// </summary>
		private Vector3 Passenger2D = new Vector3(888.84f, 559.76f, 22.23f);
		private Vector3 Passenger3D = new Vector3(849.56f, 755.62f, 7.90f);
		private Vector3 Passenger4D = new Vector3(850.57f, 752.29f, 7.90f);
		private Vector3 Passenger5D = new Vector3(1302.99f, 974.27f, 13.68f);
		private Vector3 Passenger6D = new Vector3(1301.82f, 1712.50f, 16.85f);
		private Vector3 Passenger7D = new Vector3(1304.57f, 1713.83f, 16.85f);
		private Vector3 Passenger8D = new Vector3(1173.67f, 1661.69f, 16.72f);
		private Vector3 Passenger9D = new Vector3(911.01f, 1659.29f, 17.02f);
		private Vector3 Passenger10D = new Vector3(913.25f, 1661.11f, 17.02f);
		private Vector3 Passenger11D = new Vector3(733.36f, 1532.30f, 18.66f);
		private Vector3 Passenger12D = new Vector3(559.79f, 1460.95f, 10.34f);
		private Vector3 Passenger13D = new Vector3(347.77f, 1710.94f, 15.97f);
		private Vector3 Passenger14D = new Vector3(348.41f, 1707.58f, 15.98f);
		private Vector3 Passenger15D = new Vector3(-383.23f, 1381.67f, 14.26f);
		private Vector3 Passenger16D = new Vector3(-461.51f, 1205.35f, 14.73f);
		/// <summary>
		/// Passenger16D and Passenger17D are about 3.9 units apart in X and Y. Their Z values
		/// differ by 0.78, 14.73 against 15.51, so Passenger17D is about 2.1 above BusStop12D.
		/// </summary>
		private Vector3 Passenger17D = new Vector3(-461.66f, 1209.29f, 15.51f);
		private Vector3 Passenger18D = new Vector3(-990.78f, 1252.97f, 24.16f);
		private Vector3 Passenger19D = new Vector3(-989.54f, 1252.69f, 24.16f);
		private Vector3 Passenger20D = new Vector3(-1176.29f, 1333.85f, 22.90f);
		private Vector3 Passenger21D = new Vector3(-1470.82f, 1031.65f, 23.04f);
		private Vector3 Passenger22D = new Vector3(-1470.95f, 1030.21f, 23.04f);
		private Vector3 Passenger23D = new Vector3(-1332.12f, 807.26f, 19.56f);
		private Vector3 Passenger24D = new Vector3(-982.79f, 722.30f, 3.97f);
		private Vector3 Passenger25D = new Vector3(-350.57f, 598.58f, 14.82f);
		private Vector3 Passenger26D = new Vector3(-350.75f, 597.07f, 14.82f);
		private Vector3 Passenger27D = new Vector3(47.41f, 977.25f, 14.67f);
		/// <summary>
		/// Passenger28D at Z 38.78 is 1.40 above BusStop20D, the same offset as most other D
		/// passenger points.
		/// </summary>
		private Vector3 Passenger28D = new Vector3(1135.41f, 616.72f, 38.78f);

		// other
		private Vector3 NewDriver = new Vector3(1111.91f, 259.10f, 31.22f);
		/// <summary>
		/// NewDriver lies about 4.9 units from EndOfLine at (1108.53, 255.50), and NewDriver1 lies
		/// about 34 units from NewDriver. All three have Z between 31.22 and 31.25.
		/// </summary>
		private Vector3 NewDriver1 = new Vector3(1084.67f, 278.94f, 31.23f);
		/// <summary>
		/// ChangingRoomText lies about 2.4 units from ChangingRoom, and ChangingRoomArrow lies
		/// about 0.9 beyond the text in Y. The arrow sits at Z 31.00, the station marker height,
		/// while the room and text points sit at 31.51.
		/// </summary>
		private Vector3 ChangingRoom = new Vector3(1033.55f, 295.19f, 31.51f);
		private Vector3 ChangingRoomText = new Vector3(1032.28f, 293.19f, 31.51f);
		private Vector3 ChangingRoomArrow = new Vector3(1032.09f, 292.30f, 31.00f);
		/// <summary>
		/// RepairShop at Z 27.2 is about 4.3 below the depot points and 3.8 below the station
		/// markers. It lies about 24 units from BusStationA1 (997.62, 286.33).
		/// </summary>
		private Vector3 RepairShop = new Vector3(978.38f, 301.34f, 27.2f);
		/// <summary>
		/// BusSign at (1192.14, 187.55) lies about 3.8 units from route A's BusStop1 and 0.56 below
		/// it in Z.
		/// </summary>
		private Vector3 BusSign = new Vector3(1192.14f, 187.55f, 31.42f);
		/// <summary>
		/// The BusA, BusB and BusC positions are the AI bus slots on a race start grid. BusPlayer
		/// is the player's slot, and FinishLine is the goal.
		/// </summary>
		private Vector3 BusA = new Vector3(2192.92f, 438.64f, 5.95f);
		/// <summary>
		/// The four start slots form two pairs: BusA and BusB about 12.7 apart, and BusC and
		/// BusPlayer about 10.3 apart. BusPlayer has the largest Y, 465.32. FinishLine lies at
		/// (-651.75, 1185.27, 19.48).
		/// </summary>
		private Vector3 BusB = new Vector3(2191.09f, 451.25f, 5.95f);
		private Vector3 BusC = new Vector3(2198.18f, 455.10f, 5.95f);
		private Vector3 BusPlayer = new Vector3(2197.06f, 465.32f, 5.95f);
		private Vector3 FinishLine = new Vector3(-651.75f, 1185.27f, 19.48f);
		// race B1 onto A route
		private Vector3 BusA2 = new Vector3(-1401.36f, 720.14f, 19.63f);
		/// <summary>
		/// BusA2 to BusPlayer2 equal the USER_RACE9 default grid, RaceBusA1 to RaceBusAP, to the
		/// hundredth. FinishLine2 at (2048.33, 258.76) differs from that section's default finish
		/// (-55.5, -767.55), so only the grid is shared.
		/// </summary>
		private Vector3 BusB2 = new Vector3(-1396.60f, 717.93f, 19.65f);
		private Vector3 BusC2 = new Vector3(-1407.42f, 707.32f, 19.61f);
		private Vector3 BusPlayer2 = new Vector3(-1403.62f, 702.73f, 19.61f);
		private Vector3 FinishLine2 = new Vector3(2048.33f, 258.76f, 5.64f);
		// race A1 Dock Start
		private Vector3 BusA3 = new Vector3(-1584.88f, 45.43f, 9.66f);
		/// <summary>
		/// BusA3 and BusB3 sit near X -1584, and BusC3 and BusPlayer3 near X -1601, about 17 units
		/// apart. BusPlayer3 has the smallest Y of the four, 35.92.
		/// </summary>
		private Vector3 BusB3 = new Vector3(-1583.52f, 40.77f, 9.57f);
		private Vector3 BusC3 = new Vector3(-1601.69f, 40.10f, 9.90f);
		private Vector3 BusPlayer3 = new Vector3(-1600.61f, 35.92f, 9.75f);
		private Vector3 FinishLine3 = new Vector3(111.85f, 1161.54f, 14.76f);

		// Race A1 Airport Start
		private Vector3 BusA4 = new Vector3(340.56f, 1873.81f, 17.78f);
		/// <summary>
		/// BusA4 and BusB4 share Y near 1873.9, and BusC4 and BusPlayer4 share Y near 1887.9.
		/// Within each pair the slots are about 5 units apart in X, with BusPlayer4 next to BusC4.
		/// </summary>
		private Vector3 BusB4 = new Vector3(335.84f, 1873.91f, 17.79f);
		private Vector3 BusC4 = new Vector3(340.80f, 1887.86f, 17.77f);
		private Vector3 BusPlayer4 = new Vector3(335.79f, 1888.06f, 17.78f);
		private Vector3 FinishLine4 = new Vector3(1236.58f, 602.33f, 38.10f);

		// Race C1 Prison Start
		private Vector3 BusA5 = new Vector3(2192.92f, 438.64f, 5.95f);
		/// <summary>
		/// BusA5 to BusPlayer5 repeat BusA to BusPlayer to the hundredth. Only FinishLine5
		/// (-1714.90, -544.94, 2.96) differs from FinishLine, so these two races start from one
		/// grid and end in different places. FinishLine5 has the lowest Z of the eight finish
		/// lines.
		/// </summary>
		private Vector3 BusB5 = new Vector3(2191.09f, 451.25f, 5.95f);
		private Vector3 BusC5 = new Vector3(2198.18f, 455.10f, 5.95f);
		private Vector3 BusPlayer5 = new Vector3(2197.06f, 465.32f, 5.95f);
		private Vector3 FinishLine5 = new Vector3(-1714.90f, -544.94f, 2.96f);

		// Race A1 West Start
		private Vector3 BusA6 = new Vector3(1391.23f, 929.96f, 13.98f);
		/// <summary>
		/// The slots step about 9 in Y within each pair and about 11 in X between the pairs.
		/// BusPlayer6 has the largest Y, 951.67.
		/// </summary>
		private Vector3 BusB6 = new Vector3(1391.50f, 938.94f, 13.97f);
		private Vector3 BusC6 = new Vector3(1402.30f, 942.66f, 13.99f);
		private Vector3 BusPlayer6 = new Vector3(1402.88f, 951.67f, 13.97f);
		private Vector3 FinishLine6 = new Vector3(1088.19f, -580.25f, 13.44f);

		// Race C1 Del Start
		private Vector3 BusA7 = new Vector3(-656.97f, 1169.94f, 19.50f);
		/// <summary>
		/// BusA7 and BusB7 sit at X about -656.9, and BusC7 and BusPlayer7 at about -640.7.
		/// FinishLine, the goal of the race on the BusA grid, lies about 15 units from BusPlayer7.
		/// </summary>
		private Vector3 BusB7 = new Vector3(-656.92f, 1175.02f, 19.47f);
		private Vector3 BusC7 = new Vector3(-640.88f, 1169.95f, 19.50f);
		private Vector3 BusPlayer7 = new Vector3(-640.62f, 1175.02f, 19.46f);
		private Vector3 FinishLine7 = new Vector3(-1979.43f, 234.18f, 23.77f);

		// Race C1 Deaths Start
		private Vector3 BusA8 = new Vector3(-1237.24f, 996.44f, 19.57f);
		/// <summary>
		/// FinishLine8 at Z 51.22 is the highest of the eight finish lines. The start grid here
		/// sits near Z 19.6.
		/// </summary>
		private Vector3 BusB8 = new Vector3(-1242.63f, 996.39f, 19.59f);
		private Vector3 BusC8 = new Vector3(-1237.39f, 1011.88f, 19.58f);
		private Vector3 BusPlayer8 = new Vector3(-1242.75f, 1011.75f, 19.61f);
		private Vector3 FinishLine8 = new Vector3(-1591.42f, -474.57f, 51.22f);

		// Models
		GTA.Model PedModelB = new Model("M_M_BUSDRIVER");

		/// <summary>
		/// A single camera instance is created with the script and reused rather than made per use.
		/// </summary>
		Camera customCam = new Camera();

		// bools
		private Boolean BSStop1 = true;
		/// <summary>
		/// BSStop1 and P1Stop1 both start true, and this constructor never writes them. They stay
		/// true until some other code sets them.
		/// </summary>
		private Boolean P1Stop1 = true;

		// user save variables

		private GTA.Vector3 BusStop1E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		/// <summary>
		/// Each user stop has three vectors, the bus point and then two passenger points. Each
		/// vector has a heading field with the same stop number; for example, P2Stop1E goes with
		/// P2Stop1EH.
		/// </summary>
		private GTA.Vector3 P1Stop1E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop1E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		/// <summary>
		/// Stops 2 to 20 repeat the stop 1 pattern. The digit in each field name matches the digit
		/// in its settings key and the position of its section letter: BusStop2E reads key BusStop2
		/// from USERSTOPB.
		/// </summary>
		private GTA.Vector3 BusStop2E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop2E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop2E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop3E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop3E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop3E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop4E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop4E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop4E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop5E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop5E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop5E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop6E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop6E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop6E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop7E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop7E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop7E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop8E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop8E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop8E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop9E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop9E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop9E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop10E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop10E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop10E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop11E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop11E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop11E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop12E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop12E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop12E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop13E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop13E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop13E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop14E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop14E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop14E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop15E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop15E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop15E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop16E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop16E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop16E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop17E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop17E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop17E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop18E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop18E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop18E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop19E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop19E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P2Stop19E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		private GTA.Vector3 BusStop20E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		private GTA.Vector3 P1Stop20E = new GTA.Vector3(0.0f, 0.0f, 0.0f);
		/// <summary>
		/// Stop 20 is the last user stop, so the section letters A to T cover exactly these twenty.
		/// </summary>
		private GTA.Vector3 P2Stop20E = new GTA.Vector3(0.0f, 0.0f, 0.0f);

		/// <summary>
		/// Field initializers run once, when the script object is built, so this ratio is fixed at
		/// the frame rate of that moment and never follows later changes. At 35 FPS it gives 2.0,
		/// and at 70 FPS it gives 1.0. If Game.FPS were 0, float division would give infinity, not
		/// an exception.
		/// </summary>
		float fpsMult = 70f / Game.FPS;
		/// <summary>
		/// The mouse multiplier is a scale factor for camera rotation speed and is not read from
		/// the settings file.
		/// </summary>
		float mouseXmult = 360f; // mouse speed for camera control

		// INI Settings floats
		float FineSpeed = 10f;
		/// <summary>
		/// Every settings field initializer in this group equals the fallback the constructor
		/// passes for the same field, for example FineSpeed 10 and RaceSpeed 200. A settings file
		/// with no entries therefore leaves these values unchanged.
		/// </summary>
		float ArmDevice = 23f;
		float ExplodeDevice = 13f;
		float Deactivate = 32f;
		float StartFrenzy = 15f;
		float FinishFrenzy = 5f;
		float RaceSpeed = 200f;
		/// <summary>
		/// L2R and U2D position the route text. With defaults, the route text, changing room text,
		/// repair text and end text all sit at Y 0.94 and differ only in X, from 0.445 to 0.470.
		/// </summary>
		float L2R = 0.4515f;
		float U2D = 0.94f;	
		float ChangingRoomTextX = 0.456f;
		float ChangingRoomTextY = 0.94f;
		float RepairTextX = 0.470f;
		float RepairTextY = 0.94f;
		/// <summary>
		/// LastStop and NextStop both default to X 0.005, with Y 0.945 and 0.97, 0.025 apart.
		/// </summary>
		float LastStopX = 0.005f;
		float LastStopY = 0.945f;
		float NextStopX = 0.005f;
		float NextStopY = 0.97f;
		/// <summary>
		/// With defaults, five left-column items share X 0.005 and step down by 0.025 in Y:
		/// StopSelect 0.595, PosSelect 0.62, Speedo 0.645, RouteEnabled 0.67 and ModEnabledKeys
		/// 0.695. Changing one Y in the file without the others can make two lines overlap.
		/// </summary>
		float RouteEnabledX = 0.005f;
		float RouteEnabledY = 0.67f;
		float SpeedoX = 0.005f;
		float SpeedoY = 0.645f;
		float ModEnabledKeysX = 0.005f;
		float ModEnabledKeysY = 0.695f;
		float EndTextX = 0.445f;
		float EndTextY = 0.94f;
		float StopSelectX = 0.005f;
		float StopSelectY = 0.595f;
		float PosSelectX = 0.005f;
		float PosSelectY = 0.62f;

		/// <summary>
		/// The race grid for user race 9 is stored as loose floats rather than vectors so that each
		/// coordinate maps to one settings key.
		/// </summary>
		float RaceBusA1X = -1401.36f;
		float RaceBusA1Y = 720.14f;
		float RaceBusA1Z = 19.63f;
		/// <summary>
		/// The four race 9 bus headings default to values between 332.97 and 337.85, all within
		/// about 5 of one another. The flag heading defaults to about 0.18.
		/// </summary>
		float RaceBusA1H = 337.8463f;
		float RaceBusA2X = -1396.6f;
		float RaceBusA2Y = 717.93f;
		float RaceBusA2Z = 19.65f;
		float RaceBusA2H = 337.1227f;
		float RaceBusA3X = -1407.42f;
		float RaceBusA3Y = 707.32f;
		float RaceBusA3Z = 19.61f;
		float RaceBusA3H = 332.9704f;
		float RaceBusAPX = -1403.62f;
		float RaceBusAPY = 702.73f;
		float RaceBusAPZ = 19.61f;
		float RaceBusAPH = 333.5453f;
		/// <summary>
		/// The finish point uses the same X, Y, Z layout as a bus slot, and FlagHeadingA gives its
		/// heading.
		/// </summary>
		float FinishAX = -55.5f;
		float FinishAY = -767.55f;
		float FinishAZ = 5.24f;
		float FlagHeadingA = 0.1807751f;

		/// <summary>
		/// The race 10 headings default to between 147.86 and 163.14. The player slot's 147.86 is
		/// 13.7 to 15.3 below the three AI slots.
		/// </summary>
		float RaceBusB1X = 2192.92f;
		float RaceBusB1Y = 438.64f;
		float RaceBusB1Z = 5.95f;
		float RaceBusB1H = 161.5206f;
		float RaceBusB2X = 2191.09f;
		float RaceBusB2Y = 451.25f;
		float RaceBusB2Z = 5.95f;
		float RaceBusB2H = 163.1386f;
		float RaceBusB3X = 2198.18f;
		float RaceBusB3Y = 455.10f;
		float RaceBusB3Z = 5.95f;
		float RaceBusB3H = 162.4922f;
		float RaceBusBPX = 2197.06f;
		float RaceBusBPY = 465.32f;
		float RaceBusBPZ = 5.95f;
		float RaceBusBPH = 147.8629f;
		float FinishBX = -885.83f;
		float FinishBY = 1169.94f;
		float FinishBZ = 17.38f;
		float FlagHeadingB = 271.0177f;

		// INI Settings ints
		int BusFare = 15;
		/// <summary>
		/// The money fields are whole numbers, and each initializer equals its GetValueInteger
		/// fallback in the constructor. With defaults, the fines, 20 and 50, are small beside the
		/// rewards, 1000 to 10000.
		/// </summary>
		int RedLightFine = 20;
		int CollisionFine = 50;
		int Wages = 500;
		int DisarmReward = 10000;
		int FrenzyReward = 1000;
		int RaceReward = 5000;

		// INI Settings Bools
		bool FinesOn = true;
		/// <summary>
		/// FinesOn and SpeedoOn both start true, but the constructor reads them from different
		/// sections, MONEY and SPAWNSTART.
		/// </summary>
		bool SpeedoOn = true;

		//INS Model Settings
		GTA.Model BusDriver = "M_M_BUSDRIVER";
		/// <summary>
		/// These fields are assigned from plain strings, which compiles only through an implicit
		/// string-to-Model conversion. PedModelB builds the same driver name through the Model
		/// constructor instead.
		/// </summary>
		GTA.Model RaceDriver = "M_M_BUSDRIVER";
		GTA.Model BUS1 = "BUS";
		GTA.Model BUS2 = "BUS";
		GTA.Model BUS3 = "BUS";
		GTA.Model BUS4 = "BUS";

		#region BUS
		/// <summary>
		/// The constructor captures the player's skin, loads every setting, attaches input
		/// handlers, loads the five route files and then starts the per-frame handlers, in that
		/// order.
		/// </summary>
		public BusMod()
		{
			// The skin is captured before anything else runs, so it records what the player wore
			// when the script loaded. Later code can restore it from this value after a uniform
			// change.
			SavedSkin = Player.Skin;

			// The settings file has to be loaded before any GetValue call below. Every read after
			// this line falls back to its inline default when a key or section is absent.
			Settings.Load();
			// Each key is read from the KEYS section by name. If the entry is absent, the Keys
			// value shown is used. The field receiving each key is declared in another part of
			// this partial class.
			AppOn = Settings.GetValueKey("AppOn", "KEYS", Keys.Prior);
			// Keys.Prior and Keys.Next are the WinForms names for Page Up and Page Down, so by
			// default these two keys switch the mod on and off.
			AppOff = Settings.GetValueKey("AppOff", "KEYS", Keys.Next);
			// ChangeSkin and StartRoute both fall back to B, so with default settings one press
			// reaches every handler that checks either key.
			ChangeSkin = Settings.GetValueKey("ChangeSkin", "KEYS", Keys.B);
			StartRoute = Settings.GetValueKey("StartRoute", "KEYS", Keys.B);
			EnterBus = Settings.GetValueKey("EnterBus", "KEYS", Keys.E);
			BusBomb = Settings.GetValueKey("BusBomb", "KEYS", Keys.Delete);
			BusFrenzy = Settings.GetValueKey("BusFrenzy", "KEYS", Keys.End);
			Repair = Settings.GetValueKey("Repair", "KEYS", Keys.R);
			// The four radio keys default to media key values of the Keys enum. A keyboard without
			// media keys can reach them only after the file maps other keys.
			RadioOn = Settings.GetValueKey("RadioOn", "KEYS", Keys.MediaPlayPause);
			RadioNext = Settings.GetValueKey("RadioNext", "KEYS", Keys.MediaNextTrack);
			RadioPrevious = Settings.GetValueKey("RadioPrevious", "KEYS", Keys.MediaPreviousTrack);
			RadioOff = Settings.GetValueKey("RadioOff", "KEYS", Keys.MediaStop);
			Position = Settings.GetValueKey("Position", "KEYS", Keys.Insert);
			// TrafficOff and TrafficOn default to keypad minus and plus. With Decimal, Divide,
			// Multiply and NumPad0 to NumPad9 below, the defaults use every numeric keypad key
			// except Enter and Num Lock.
			TrafficOff = Settings.GetValueKey("TrafficOff", "KEYS", Keys.Subtract);
			TrafficOn = Settings.GetValueKey("TrafficOn", "KEYS", Keys.Add);
			// SpawnBus and Teleport default to the Left and Right arrow keys, and Fines below
			// defaults to Down. No default here uses the Up arrow.
			SpawnBus = Settings.GetValueKey("SpawnBus", "KEYS", Keys.Left);
			Teleport = Settings.GetValueKey("Teleport", "KEYS", Keys.Right);
			// Keys.MButton is the middle mouse button value in the Keys enum, not a keyboard key.
			Banter = Settings.GetValueKey("Banter", "KEYS", Keys.MButton);
			Fines = Settings.GetValueKey("Fines", "KEYS", Keys.Down);
			KeyListKey = Settings.GetValueKey("KeyListKey", "KEYS", Keys.Tab);
			CameraOn = Settings.GetValueKey("CameraOn", "KEYS", Keys.F11);
			RacesOn = Settings.GetValueKey("RacesOn", "KEYS", Keys.Decimal);
			// The ten race keys default to NumPad1 through NumPad9 and then NumPad0. Race0 is read
			// last and is the tenth race key, not the first.
			Race1 = Settings.GetValueKey("Race1", "KEYS", Keys.NumPad1);
			Race2 = Settings.GetValueKey("Race2", "KEYS", Keys.NumPad2);
			Race3 = Settings.GetValueKey("Race3", "KEYS", Keys.NumPad3);
			Race4 = Settings.GetValueKey("Race4", "KEYS", Keys.NumPad4);
			Race5 = Settings.GetValueKey("Race5", "KEYS", Keys.NumPad5);
			Race6 = Settings.GetValueKey("Race6", "KEYS", Keys.NumPad6);
			Race7 = Settings.GetValueKey("Race7", "KEYS", Keys.NumPad7);
			Race8 = Settings.GetValueKey("Race8", "KEYS", Keys.NumPad8);
			Race9 = Settings.GetValueKey("Race9", "KEYS", Keys.NumPad9);
			Race0 = Settings.GetValueKey("Race0", "KEYS", Keys.NumPad0);
			// The field is named TextFail, but the settings key it reads is "FailText".
			TextFail = Settings.GetValueKey("FailText", "KEYS", Keys.Divide);
			EnableSetKeys = Settings.GetValueKey("EnableSetKeys", "KEYS", Keys.Multiply);
			// SelectStop, PosSelect and PosSave fall back to NumPad1–3, the same defaults as
			// Race1–Race3. Both groups are delivered to their handlers on the same press unless
			// the file assigns different keys.
			SelectStop = Settings.GetValueKey("SelectStop", "KEYS", Keys.NumPad1);
			PosSelect = Settings.GetValueKey("PosSelect", "KEYS", Keys.NumPad2);
			// PosSave reads the key named "SaveCopy", not "PosSave".
			PosSave = Settings.GetValueKey("SaveCopy", "KEYS", Keys.NumPad3);

			// Field initializers run before this constructor body, so each value read here
			// replaces the field default declared above. The inline fallback is what actually
			// applies when the key is missing. To change a default, edit both the field and the
			// fallback here, or the two will disagree.
			FineSpeed = Settings.GetValueFloat("FineSpeed", "SETTINGS", 10f);
			// The SETTINGS section supplies seven floats. They are stored exactly as read, with no
			// range check, so a zero or negative entry passes unchanged to the rest of the script.
			ArmDevice = Settings.GetValueFloat("ArmDevice", "SETTINGS", 23f);
			ExplodeDevice = Settings.GetValueFloat("ExplodeDevice", "SETTINGS", 13f);
			Deactivate = Settings.GetValueFloat("Deactivate", "SETTINGS", 32f);
			StartFrenzy = Settings.GetValueFloat("StartFrenzy", "SETTINGS", 15f);
			FinishFrenzy = Settings.GetValueFloat("FinishFrenzy", "SETTINGS", 5f);
			RaceSpeed = Settings.GetValueFloat("RaceSpeed", "SETTINGS", 200f);
			// L2R and U2D are read from keys named RouteTextX and RouteTextY, not from their field
			// names. Every default in the TEXT section is below 1.
			L2R = Settings.GetValueFloat("RouteTextX", "TEXT", 0.4515f);
			U2D = Settings.GetValueFloat("RouteTextY", "TEXT", 0.94f);
			ChangingRoomTextX = Settings.GetValueFloat("ChangingRoomTextX", "TEXT", 0.456f);
			ChangingRoomTextY = Settings.GetValueFloat("ChangingRoomTextY", "TEXT", 0.94f);
			RepairTextX = Settings.GetValueFloat("RepairTextX", "TEXT", 0.470f);
			RepairTextY = Settings.GetValueFloat("RepairTextY", "TEXT", 0.94f);
			LastStopX = Settings.GetValueFloat("LastStopX", "TEXT", 0.005f);
			LastStopY = Settings.GetValueFloat("LastStopY", "TEXT", 0.945f);
			NextStopX = Settings.GetValueFloat("NextStopX", "TEXT", 0.005f);
			NextStopY = Settings.GetValueFloat("NextStopY", "TEXT", 0.97f);
			RouteEnabledX = Settings.GetValueFloat("RouteEnabledX", "TEXT", 0.005f);
			RouteEnabledY = Settings.GetValueFloat("RouteEnabledY", "TEXT", 0.67f);
			SpeedoX = Settings.GetValueFloat("SpeedoX", "TEXT", 0.005f);
			SpeedoY = Settings.GetValueFloat("SpeedoY", "TEXT", 0.645f);
			ModEnabledKeysX = Settings.GetValueFloat("ModEnabledKeysX", "TEXT", 0.005f);
			ModEnabledKeysY = Settings.GetValueFloat("ModEnabledKeysY", "TEXT", 0.695f);
			EndTextX = Settings.GetValueFloat("EndTextX", "TEXT", 0.445f);
			EndTextY = Settings.GetValueFloat("EndTextY", "TEXT", 0.94f);
			StopSelectX = Settings.GetValueFloat("StopSelectX", "TEXT", 0.005f);
			StopSelectY = Settings.GetValueFloat("StopSelectY", "TEXT", 0.595f);
			// The settings keys here are spelled "PossSelectX" and "PossSelectY", and the file
			// must use that spelling.
			PosSelectX = Settings.GetValueFloat("PossSelectX", "TEXT", 0.005f);
			PosSelectY = Settings.GetValueFloat("PossSelectY", "TEXT", 0.62f);

			// The USER_RACE9 and USER_RACE10 sections use identical key names (RaceBus1X, FinishX,
			// FlagHeading and so on). Only the section name tells the two grids apart, so copying
			// a block between sections keeps the keys valid.
			RaceBusA1X = Settings.GetValueFloat("RaceBus1X", "USER_RACE9", -1401.36f);
			// The A in field names such as RaceBusA1X never appears in the key; only the
			// USER_RACE9 section name chooses this grid. Nothing here rejects two slots given the
			// same coordinates.
			RaceBusA1Y = Settings.GetValueFloat("RaceBus1Y", "USER_RACE9", 720.14f);
			RaceBusA1Z = Settings.GetValueFloat("RaceBus1Z", "USER_RACE9", 19.63f);
			RaceBusA1H = Settings.GetValueFloat("RaceBus1H", "USER_RACE9", 337.8463f);
			RaceBusA2X = Settings.GetValueFloat("RaceBus2X", "USER_RACE9", -1396.6f);
			RaceBusA2Y = Settings.GetValueFloat("RaceBus2Y", "USER_RACE9", 717.93f);
			RaceBusA2Z = Settings.GetValueFloat("RaceBus2Z", "USER_RACE9", 19.65f);
			RaceBusA2H = Settings.GetValueFloat("RaceBus2H", "USER_RACE9", 337.1227f);
			RaceBusA3X = Settings.GetValueFloat("RaceBus3X", "USER_RACE9", -1407.42f);
			RaceBusA3Y = Settings.GetValueFloat("RaceBus3Y", "USER_RACE9", 707.32f);
			RaceBusA3Z = Settings.GetValueFloat("RaceBus3Z", "USER_RACE9", 19.61f);
			RaceBusA3H = Settings.GetValueFloat("RaceBus3H", "USER_RACE9", 332.9704f);
			RaceBusAPX = Settings.GetValueFloat("RaceBusPX", "USER_RACE9", -1403.62f);
			RaceBusAPY = Settings.GetValueFloat("RaceBusPY", "USER_RACE9", 702.73f);
			RaceBusAPZ = Settings.GetValueFloat("RaceBusPZ", "USER_RACE9", 19.61f);
			RaceBusAPH = Settings.GetValueFloat("RaceBusPH", "USER_RACE9", 333.5453f);
			// The finish point and flag heading are read separately from the bus grid. Setting
			// only the start positions in the file leaves the finish at its default.
			FinishAX = Settings.GetValueFloat("FinishX", "USER_RACE9", -55.5f);
			FinishAY = Settings.GetValueFloat("FinishY", "USER_RACE9", -767.55f);
			FinishAZ = Settings.GetValueFloat("FinishZ", "USER_RACE9", 5.24f);
			FlagHeadingA = Settings.GetValueFloat("FlagHeading", "USER_RACE9", 0.1807751f);

			// This is the second user race grid. Its defaults match the
			// BusA5/BusB5/BusC5/BusPlayer5 coordinates above. Each bus position has an X, Y, Z and
			// an H heading, read as separate floats.
			RaceBusB1X = Settings.GetValueFloat("RaceBus1X", "USER_RACE10", 2192.92f);
			RaceBusB1Y = Settings.GetValueFloat("RaceBus1Y", "USER_RACE10", 438.64f);
			RaceBusB1Z = Settings.GetValueFloat("RaceBus1Z", "USER_RACE10", 5.95f);
			RaceBusB1H = Settings.GetValueFloat("RaceBus1H", "USER_RACE10", 161.5206f);
			RaceBusB2X = Settings.GetValueFloat("RaceBus2X", "USER_RACE10", 2191.09f);
			RaceBusB2Y = Settings.GetValueFloat("RaceBus2Y", "USER_RACE10", 451.25f);
			RaceBusB2Z = Settings.GetValueFloat("RaceBus2Z", "USER_RACE10", 5.95f);
			RaceBusB2H = Settings.GetValueFloat("RaceBus2H", "USER_RACE10", 163.1386f);
			RaceBusB3X = Settings.GetValueFloat("RaceBus3X", "USER_RACE10", 2198.18f);
			RaceBusB3Y = Settings.GetValueFloat("RaceBus3Y", "USER_RACE10", 455.1f);
			RaceBusB3Z = Settings.GetValueFloat("RaceBus3Z", "USER_RACE10", 5.95f);
			RaceBusB3H = Settings.GetValueFloat("RaceBus3H", "USER_RACE10", 162.4922f);
			RaceBusBPX = Settings.GetValueFloat("RaceBusPX", "USER_RACE10", 2197.06f);
			RaceBusBPY = Settings.GetValueFloat("RaceBusPY", "USER_RACE10", 465.32f);
			RaceBusBPZ = Settings.GetValueFloat("RaceBusPZ", "USER_RACE10", 5.95f);
			RaceBusBPH = Settings.GetValueFloat("RaceBusPH", "USER_RACE10", 147.8629f);
			FinishBX = Settings.GetValueFloat("FinishX", "USER_RACE10", -885.83f);
			FinishBY = Settings.GetValueFloat("FinishY", "USER_RACE10", 1169.94f);
			FinishBZ = Settings.GetValueFloat("FinishZ", "USER_RACE10", 17.38f);
			FlagHeadingB = Settings.GetValueFloat("FlagHeading", "USER_RACE10", 271.0177f);


			// Each user stop comes as one bus position plus two passenger positions, each with its
			// own heading. Stop N lives in section USERSTOP plus the Nth letter, so stop 1 is
			// USERSTOPA and stop 20 is USERSTOPT. A missing entry leaves the position at the zero
			// vector and the heading at 0.
			BusStop1E = Settings.GetValueVector3("BusStop1", "USERSTOPA", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			// Heading fields such as BStop1EH are assigned here but declared in another part of
			// the partial class.
			BStop1EH = Settings.GetValueFloat("BStop1H", "USERSTOPA", 0f);
			P1Stop1E = Settings.GetValueVector3("P1Stop1", "USERSTOPA", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop1EH = Settings.GetValueFloat("P1Stop1H", "USERSTOPA", 0f);
			P2Stop1E = Settings.GetValueVector3("P2Stop1", "USERSTOPA", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop1EH = Settings.GetValueFloat("P2Stop1H", "USERSTOPA", 0f);

			// Stop 2 differs from stop 1 only in the digit of each key and the section letter. A
			// copied block must change all six keys, all six fields and the section, or values
			// land in the wrong stop.
			BusStop2E = Settings.GetValueVector3("BusStop2", "USERSTOPB", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop2EH = Settings.GetValueFloat("BStop2H", "USERSTOPB", 0f);
			P1Stop2E = Settings.GetValueVector3("P1Stop2", "USERSTOPB", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop2EH = Settings.GetValueFloat("P1Stop2H", "USERSTOPB", 0f);
			P2Stop2E = Settings.GetValueVector3("P2Stop2", "USERSTOPB", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop2EH = Settings.GetValueFloat("P2Stop2H", "USERSTOPB", 0f);

			BusStop3E = Settings.GetValueVector3("BusStop3", "USERSTOPC", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop3EH = Settings.GetValueFloat("BStop3H", "USERSTOPC", 0f);
			P1Stop3E = Settings.GetValueVector3("P1Stop3", "USERSTOPC", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop3EH = Settings.GetValueFloat("P1Stop3H", "USERSTOPC", 0f);
			P2Stop3E = Settings.GetValueVector3("P2Stop3", "USERSTOPC", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop3EH = Settings.GetValueFloat("P2Stop3H", "USERSTOPC", 0f);

			BusStop4E = Settings.GetValueVector3("BusStop4", "USERSTOPD", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop4EH = Settings.GetValueFloat("BStop4H", "USERSTOPD", 0f);
			P1Stop4E = Settings.GetValueVector3("P1Stop4", "USERSTOPD", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop4EH = Settings.GetValueFloat("P1Stop4H", "USERSTOPD", 0f);
			P2Stop4E = Settings.GetValueVector3("P2Stop4", "USERSTOPD", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop4EH = Settings.GetValueFloat("P2Stop4H", "USERSTOPD", 0f);

			BusStop5E = Settings.GetValueVector3("BusStop5", "USERSTOPE", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop5EH = Settings.GetValueFloat("BStop5H", "USERSTOPE", 0f);
			P1Stop5E = Settings.GetValueVector3("P1Stop5", "USERSTOPE", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop5EH = Settings.GetValueFloat("P1Stop5H", "USERSTOPE", 0f);
			P2Stop5E = Settings.GetValueVector3("P2Stop5", "USERSTOPE", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop5EH = Settings.GetValueFloat("P2Stop5H", "USERSTOPE", 0f);

			BusStop6E = Settings.GetValueVector3("BusStop6", "USERSTOPF", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop6EH = Settings.GetValueFloat("BStop6H", "USERSTOPF", 0f);
			P1Stop6E = Settings.GetValueVector3("P1Stop6", "USERSTOPF", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop6EH = Settings.GetValueFloat("P1Stop6H", "USERSTOPF", 0f);
			P2Stop6E = Settings.GetValueVector3("P2Stop6", "USERSTOPF", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop6EH = Settings.GetValueFloat("P2Stop6H", "USERSTOPF", 0f);

			BusStop7E = Settings.GetValueVector3("BusStop7", "USERSTOPG", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop7EH = Settings.GetValueFloat("BStop7H", "USERSTOPG", 0f);
			P1Stop7E = Settings.GetValueVector3("P1Stop7", "USERSTOPG", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop7EH = Settings.GetValueFloat("P1Stop7H", "USERSTOPG", 0f);
			P2Stop7E = Settings.GetValueVector3("P2Stop7", "USERSTOPG", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop7EH = Settings.GetValueFloat("P2Stop7H", "USERSTOPG", 0f);

			BusStop8E = Settings.GetValueVector3("BusStop8", "USERSTOPH", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop8EH = Settings.GetValueFloat("BStop8H", "USERSTOPH", 0f);
			P1Stop8E = Settings.GetValueVector3("P1Stop8", "USERSTOPH", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop8EH = Settings.GetValueFloat("P1Stop8H", "USERSTOPH", 0f);
			P2Stop8E = Settings.GetValueVector3("P2Stop8", "USERSTOPH", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop8EH = Settings.GetValueFloat("P2Stop8H", "USERSTOPH", 0f);

			BusStop9E = Settings.GetValueVector3("BusStop9", "USERSTOPI", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop9EH = Settings.GetValueFloat("BStop9H", "USERSTOPI", 0f);
			P1Stop9E = Settings.GetValueVector3("P1Stop9", "USERSTOPI", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop9EH = Settings.GetValueFloat("P1Stop9H", "USERSTOPI", 0f);
			P2Stop9E = Settings.GetValueVector3("P2Stop9", "USERSTOPI", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop9EH = Settings.GetValueFloat("P2Stop9H", "USERSTOPI", 0f);

			// Stop 10 reads section USERSTOPJ. The key names keep the number 10, as in BusStop10,
			// while the section uses a letter.
			BusStop10E = Settings.GetValueVector3("BusStop10", "USERSTOPJ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop10EH = Settings.GetValueFloat("BStop10H", "USERSTOPJ", 0f);
			P1Stop10E = Settings.GetValueVector3("P1Stop10", "USERSTOPJ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop10EH = Settings.GetValueFloat("P1Stop10H", "USERSTOPJ", 0f);
			P2Stop10E = Settings.GetValueVector3("P2Stop10", "USERSTOPJ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop10EH = Settings.GetValueFloat("P2Stop10H", "USERSTOPJ", 0f);

			BusStop11E = Settings.GetValueVector3("BusStop11", "USERSTOPK", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop11EH = Settings.GetValueFloat("BStop11H", "USERSTOPK", 0f);
			P1Stop11E = Settings.GetValueVector3("P1Stop11", "USERSTOPK", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop11EH = Settings.GetValueFloat("P1Stop11H", "USERSTOPK", 0f);
			P2Stop11E = Settings.GetValueVector3("P2Stop11", "USERSTOPK", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop11EH = Settings.GetValueFloat("P2Stop11H", "USERSTOPK", 0f);

			BusStop12E = Settings.GetValueVector3("BusStop12", "USERSTOPL", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop12EH = Settings.GetValueFloat("BStop12H", "USERSTOPL", 0f);
			P1Stop12E = Settings.GetValueVector3("P1Stop12", "USERSTOPL", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop12EH = Settings.GetValueFloat("P1Stop12H", "USERSTOPL", 0f);
			P2Stop12E = Settings.GetValueVector3("P2Stop12", "USERSTOPL", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop12EH = Settings.GetValueFloat("P2Stop12H", "USERSTOPL", 0f);

			BusStop13E = Settings.GetValueVector3("BusStop13", "USERSTOPM", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop13EH = Settings.GetValueFloat("BStop13H", "USERSTOPM", 0f);
			P1Stop13E = Settings.GetValueVector3("P1Stop13", "USERSTOPM", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop13EH = Settings.GetValueFloat("P1Stop13H", "USERSTOPM", 0f);
			P2Stop13E = Settings.GetValueVector3("P2Stop13", "USERSTOPM", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop13EH = Settings.GetValueFloat("P2Stop13H", "USERSTOPM", 0f);

			BusStop14E = Settings.GetValueVector3("BusStop14", "USERSTOPN", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop14EH = Settings.GetValueFloat("BStop14H", "USERSTOPN", 0f);
			P1Stop14E = Settings.GetValueVector3("P1Stop14", "USERSTOPN", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop14EH = Settings.GetValueFloat("P1Stop14H", "USERSTOPN", 0f);
			P2Stop14E = Settings.GetValueVector3("P2Stop14", "USERSTOPN", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop14EH = Settings.GetValueFloat("P2Stop14H", "USERSTOPN", 0f);

			BusStop15E = Settings.GetValueVector3("BusStop15", "USERSTOPO", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop15EH = Settings.GetValueFloat("BStop15H", "USERSTOPO", 0f);
			P1Stop15E = Settings.GetValueVector3("P1Stop15", "USERSTOPO", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop15EH = Settings.GetValueFloat("P1Stop15H", "USERSTOPO", 0f);
			P2Stop15E = Settings.GetValueVector3("P2Stop15", "USERSTOPO", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop15EH = Settings.GetValueFloat("P2Stop15H", "USERSTOPO", 0f);

			BusStop16E = Settings.GetValueVector3("BusStop16", "USERSTOPP", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop16EH = Settings.GetValueFloat("BStop16H", "USERSTOPP", 0f);
			P1Stop16E = Settings.GetValueVector3("P1Stop16", "USERSTOPP", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop16EH = Settings.GetValueFloat("P1Stop16H", "USERSTOPP", 0f);
			P2Stop16E = Settings.GetValueVector3("P2Stop16", "USERSTOPP", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop16EH = Settings.GetValueFloat("P2Stop16H", "USERSTOPP", 0f);

			BusStop17E = Settings.GetValueVector3("BusStop17", "USERSTOPQ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop17EH = Settings.GetValueFloat("BStop17H", "USERSTOPQ", 0f);
			P1Stop17E = Settings.GetValueVector3("P1Stop17", "USERSTOPQ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop17EH = Settings.GetValueFloat("P1Stop17H", "USERSTOPQ", 0f);
			P2Stop17E = Settings.GetValueVector3("P2Stop17", "USERSTOPQ", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop17EH = Settings.GetValueFloat("P2Stop17H", "USERSTOPQ", 0f);

			BusStop18E = Settings.GetValueVector3("BusStop18", "USERSTOPR", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop18EH = Settings.GetValueFloat("BStop18H", "USERSTOPR", 0f);
			P1Stop18E = Settings.GetValueVector3("P1Stop18", "USERSTOPR", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop18EH = Settings.GetValueFloat("P1Stop18H", "USERSTOPR", 0f);
			P2Stop18E = Settings.GetValueVector3("P2Stop18", "USERSTOPR", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop18EH = Settings.GetValueFloat("P2Stop18H", "USERSTOPR", 0f);

			BusStop19E = Settings.GetValueVector3("BusStop19", "USERSTOPS", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop19EH = Settings.GetValueFloat("BStop19H", "USERSTOPS", 0f);
			P1Stop19E = Settings.GetValueVector3("P1Stop19", "USERSTOPS", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop19EH = Settings.GetValueFloat("P1Stop19H", "USERSTOPS", 0f);
			P2Stop19E = Settings.GetValueVector3("P2Stop19", "USERSTOPS", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop19EH = Settings.GetValueFloat("P2Stop19H", "USERSTOPS", 0f);

			// USERSTOPT is the last section read. A USERSTOPU section or a BusStop21 key in the
			// file is ignored by this constructor.
			BusStop20E = Settings.GetValueVector3("BusStop20", "USERSTOPT", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			BStop20EH = Settings.GetValueFloat("BStop20H", "USERSTOPT", 0f);
			P1Stop20E = Settings.GetValueVector3("P1Stop20", "USERSTOPT", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P1Stop20EH = Settings.GetValueFloat("P1Stop20H", "USERSTOPT", 0f);
			P2Stop20E = Settings.GetValueVector3("P2Stop20", "USERSTOPT", new GTA.Vector3(0.0f, 0.0f, 0.0f));
			P2Stop20EH = Settings.GetValueFloat("P2Stop20H", "USERSTOPT", 0f);

			// The MONEY section holds integer amounts apart from FinesOn. Unparsed or missing
			// entries take the defaults shown, for example a fare of 15 and wages of 500.
			FinesOn = Settings.GetValueBool("FinesOn", "MONEY", true);
			// Amounts are stored exactly as read, so a negative fare or fine in the file is not
			// rejected here.
			BusFare = Settings.GetValueInteger("BusFare", "MONEY", 15);
			RedLightFine = Settings.GetValueInteger("RedLightFine", "MONEY", 20);
			CollisionFine = Settings.GetValueInteger("CollisionFine", "MONEY", 50);
			Wages = Settings.GetValueInteger("Wages", "MONEY", 500);
			DisarmReward = Settings.GetValueInteger("DisarmReward", "MONEY", 10000);
			FrenzyReward = Settings.GetValueInteger("FrenzyReward", "MONEY", 1000);
			RaceReward = Settings.GetValueInteger("RaceReward", "MONEY", 5000);

			// Model names are read as strings and turned into GTA.Model values. All four bus slots
			// fall back to "BUS", and both drivers fall back to "M_M_BUSDRIVER".
			BusDriver = Settings.GetValueModel("BusDriver", "MODELS", "M_M_BUSDRIVER");
			// RaceDriver falls back to the same model name as BusDriver and PedModelB, so with
			// defaults all three name one ped model.
			RaceDriver = Settings.GetValueModel("RaceDriver", "MODELS", "M_M_BUSDRIVER");
			// Each bus slot has its own key, BUS1 to BUS4, so the file can give the four slots
			// different models. Only an entry that is present changes a slot.
			BUS1 = Settings.GetValueModel("BUS1", "MODELS", "BUS");
			BUS2 = Settings.GetValueModel("BUS2", "MODELS", "BUS");
			BUS3 = Settings.GetValueModel("BUS3", "MODELS", "BUS");
			BUS4 = Settings.GetValueModel("BUS4", "MODELS", "BUS");

			// These flags sit in the SPAWNSTART section even though SpeedoOn is a display option.
			// StationStart, NeedBuses and IconHelp default to off, and SpeedoOn defaults to on.
			StationStart = Settings.GetValueBool("StationStart", "SPAWNSTART", false);
			NeedBuses = Settings.GetValueBool("NeedBuses", "SPAWNSTART", false);
			IconHelp = Settings.GetValueBool("IconHelp", "SPAWNSTART", false);
			SpeedoOn = Settings.GetValueBool("SpeedoOn", "SPAWNSTART", true);

			// KeyDown is a multicast event, so these handlers run in the order they are added
			// here, on every key press. Reordering these lines changes which handler sees a press
			// first when several react to the same key.
			KeyDown += new GTA.KeyEventHandler(AppOn_KeyDown);
			// Each BusStation handler is added just before the BusStop handler for the same route
			// letter. On a shared key, the station handler for a route always runs before that
			// route's stop handler.
			KeyDown += new GTA.KeyEventHandler(BusStationA_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStop1_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStationB_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStop1B_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStationC_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStop1C_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStationD_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStop1D_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStationE_KeyDown);
			KeyDown += new GTA.KeyEventHandler(BusStop1E_KeyDown);
			// General_KeyDown comes after every route handler. RacesOn_KeyDown is added before
			// Race_KeyDown, so on one press it runs first.
			KeyDown += new GTA.KeyEventHandler(General_KeyDown);
			KeyDown += new GTA.KeyEventHandler(RacesOn_KeyDown);
			KeyDown += new GTA.KeyEventHandler(Race_KeyDown);
			// Route files are loaded after the key handlers are attached but before Tick and
			// drawing are hooked. The per-frame code therefore never runs before these lists are
			// filled. The paths are built from the game install folder.
			LoadTeleportLocationsA(Game.InstallFolder + @"\scripts\BusMod\RouteA.xml");
			// The five paths differ only in their final letter, and each goes to the loader for
			// the matching list; for example, RouteB.xml goes to LoadTeleportLocationsB.
			LoadTeleportLocationsB(Game.InstallFolder + @"\scripts\BusMod\RouteB.xml");
			LoadTeleportLocationsC(Game.InstallFolder + @"\scripts\BusMod\RouteC.xml");
			LoadTeleportLocationsD(Game.InstallFolder + @"\scripts\BusMod\RouteD.xml");
			LoadTeleportLocationsE(Game.InstallFolder + @"\scripts\BusMod\RouteE.xml");
			// RouteFail is attached after the route files load and runs last among the KeyDown
			// handlers.
			KeyDown += new GTA.KeyEventHandler(RouteFail_KeyDown);
			// The per-frame tick and the text drawing are hooked last, once every setting and
			// route list is in place.
			Tick += new EventHandler(BusStop_Tick);
			// PerFrameDrawing takes a GraphicsEventHandler, a different delegate type from Tick's
			// EventHandler. ModText must therefore match the drawing signature, not the tick one.
			PerFrameDrawing += new GraphicsEventHandler(ModText);
		} // end of public Busmod()

		#endregion


	}

}
