/*
 * Part of BusMod that loads teleport hotkeys from text files and detects driving offences. Each
 * LoadTeleportLocations method reads a file through LoadFileText, splits it into non-empty lines
 * and passes each line to its Parse method, which appends a key and position pair to the matching
 * Locations list. Lines that are malformed are dropped without notice. TrafficViolation,
 * TrafficViolation2 and Frenzy poll game natives for the time since an event, and count the event
 * as current when that time falls between 0 and Interval while the player's vehicle is above a
 * speed.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Globalization;
using GTA;
using GTA.Native;

namespace Quaveria
{
public partial class BusMod : Script
{
	//--------------------
	// TYPES
	
	struct TeleportLocationA
	{
		public Keys Key;
		public Vector3 Position;
	}
		
	struct TeleportLocationB
	{
		public Keys Key;
		public Vector3 Position;
	}
	
	struct TeleportLocationC
	{
		public Keys Key;
		public Vector3 Position;
	}
	
	struct TeleportLocationD
	{
		public Keys Key;
		public Vector3 Position;
	}
	
	struct TeleportLocationE
	{
		public Keys Key;
		public Vector3 Position;
	}
	
	/// <summary>
	/// True when the player's vehicle is faster than FineSpeed and has hit a car or a pedestrian
	/// within the current tick.
	/// </summary>
	bool TrafficViolation
	{
		get
		{
			Vehicle vehicle = Player.Character.CurrentVehicle;
			
			// The null check must come first, because Speed is read only once a vehicle exists.
			if (vehicle == null || vehicle.Speed <= FineSpeed)
				return false;
			
			int result1 = Function.Call<int>("GET_TIME_SINCE_PLAYER_HIT_CAR", Player);
			int result2 = Function.Call<int>("GET_TIME_SINCE_PLAYER_HIT_PED", Player);
			
			return IsLastTimeInCurrentTick(result1) || IsLastTimeInCurrentTick(result2);
		}
	}
	
	bool TrafficViolation2
	{
		get
		{
			Vehicle vehicle = Player.Character.CurrentVehicle;
		
			if (vehicle == null || vehicle.Speed <= FineSpeed)
				return false;
			
			int result = Function.Call<int>("GET_TIME_SINCE_PLAYER_RAN_LIGHT", Player);
			
			return IsLastTimeInCurrentTick(result);
		}
	}
	
	/// <summary>
	/// Uses a fixed threshold of 5 instead of FineSpeed, and also counts pavement and building
	/// hits, so it fires more readily than the other two checks.
	/// </summary>
	bool Frenzy
	{
		get
		{
			Vehicle vehicle = Player.Character.CurrentVehicle;
			
			if (vehicle == null || vehicle.Speed <= 5f)
				return false;
			
			int result1 = Function.Call<int>("GET_TIME_SINCE_PLAYER_DROVE_ON_PAVEMENT", Player);
			
			int result2 = Function.Call<int>("GET_TIME_SINCE_PLAYER_HIT_CAR", Player);
			int result3 = Function.Call<int>("GET_TIME_SINCE_PLAYER_HIT_PED", Player);
			int result4 = Function.Call<int>("GET_TIME_SINCE_PLAYER_RAN_LIGHT", Player);
			int result5 = Function.Call<int>("GET_TIME_SINCE_PLAYER_HIT_BUILDING", Player);
			
			return IsLastTimeInCurrentTick(result1) || IsLastTimeInCurrentTick(result2) || 
			IsLastTimeInCurrentTick(result3) || IsLastTimeInCurrentTick(result4) || IsLastTimeInCurrentTick(result5);
		}
	}

	//--------------------
	// METHODS

	bool IsLastTimeInCurrentTick(int lastTime)
	{
		// Negative values are rejected. For example, with an Interval of 100, a result of 40 gives
		// true, while 150 or -1 gives false.
		return lastTime <= Interval && lastTime >= 0;
	}

	void LoadTeleportLocationsA(string Filename)
	{
		string Contents = LoadFileText(Filename);
		// Splitting on "\r" and "\n" separately, with empty entries removed, handles both CRLF and
		// LF endings and drops blank lines. A missing file yields an empty string and therefore no
		// entries.
		string[] DataLines = Contents.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		for(int i = 0; i < DataLines.Length; i++)
		{
			ParseTeleportLocationA(DataLines[i]);
		}
	}
	
	void ParseTeleportLocationA(string DataLine)
	{
		// '#' also acts as a separator, so "F5,1,2,3#home" splits into five fields. Only the first
		// four are read, and trailing text is ignored.
		string[] Data = DataLine.Split(new char[] { ',', '#' });
		
		if (Data.Length < 4)
			return;

		TeleportLocationA Location;
		
		// An unknown key name or a non-numeric coordinate throws, and the whole line is skipped
		// without being added.
		try
		{
			Location.Key = ParseKey(Data[0]);
			Location.Position = new Vector3(ParseSingle(Data[1]), ParseSingle(Data[2]), ParseSingle(Data[3]));
		}
		catch
		{
			return;
		}
		
		// Nothing checks for duplicates, so the same key can be added more than once.
		LocationsA.Add(Location);
	}
	
	/// <summary>
	/// Same process as the A loader, but it fills LocationsB. The C, D and E pairs below differ
	/// only in their struct and target list.
	/// </summary>
	void LoadTeleportLocationsB(string Filename)
	{
		string Contents = LoadFileText(Filename);
		string[] DataLines = Contents.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		for(int i = 0; i < DataLines.Length; i++)
		{
			ParseTeleportLocationB(DataLines[i]);
		}
	}
	
	void ParseTeleportLocationB(string DataLine)
	{
		string[] Data = DataLine.Split(new char[] { ',', '#' });
		
		if (Data.Length < 4)
			return;

		TeleportLocationB Location;
		
		try
		{
			Location.Key = ParseKey(Data[0]);
			Location.Position = new Vector3(ParseSingle(Data[1]), ParseSingle(Data[2]), ParseSingle(Data[3]));
		}
		catch
		{
			return;
		}
		
		LocationsB.Add(Location);
	}
	
	void LoadTeleportLocationsC(string Filename)
	{
		string Contents = LoadFileText(Filename);
		string[] DataLines = Contents.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		for(int i = 0; i < DataLines.Length; i++)
		{
			ParseTeleportLocationC(DataLines[i]);
		}
	}
	
	void ParseTeleportLocationC(string DataLine)
	{
		string[] Data = DataLine.Split(new char[] { ',', '#' });
		
		if (Data.Length < 4)
			return;

		TeleportLocationC Location;
		
		try
		{
			Location.Key = ParseKey(Data[0]);
			Location.Position = new Vector3(ParseSingle(Data[1]), ParseSingle(Data[2]), ParseSingle(Data[3]));
		}
		catch
		{
			return;
		}
		
		LocationsC.Add(Location);
	}
	
	void LoadTeleportLocationsD(string Filename)
	{
		string Contents = LoadFileText(Filename);
		string[] DataLines = Contents.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		for(int i = 0; i < DataLines.Length; i++)
		{
			ParseTeleportLocationD(DataLines[i]);
		}
	}
	
	void ParseTeleportLocationD(string DataLine)
	{
		string[] Data = DataLine.Split(new char[] { ',', '#' });
		
		if (Data.Length < 4)
			return;

		TeleportLocationD Location;
		
		try
		{
			Location.Key = ParseKey(Data[0]);
			Location.Position = new Vector3(ParseSingle(Data[1]), ParseSingle(Data[2]), ParseSingle(Data[3]));
		}
		catch
		{
			return;
		}
		
		LocationsD.Add(Location);
	}
	
	void LoadTeleportLocationsE(string Filename)
	{
		string Contents = LoadFileText(Filename);
		string[] DataLines = Contents.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		for(int i = 0; i < DataLines.Length; i++)
		{
			ParseTeleportLocationE(DataLines[i]);
		}
	}
	
	void ParseTeleportLocationE(string DataLine)
	{
		string[] Data = DataLine.Split(new char[] { ',', '#' });
		
		if (Data.Length < 4)
			return;

		TeleportLocationE Location;
		
		try
		{
			Location.Key = ParseKey(Data[0]);
			Location.Position = new Vector3(ParseSingle(Data[1]), ParseSingle(Data[2]), ParseSingle(Data[3]));
		}
		catch
		{
			return;
		}
		
		LocationsE.Add(Location);
	}
	
	byte[] LoadFileData(string Filename)
	{
		try
		{
			// Any failure to open or read ends in the catch, which returns an empty array, so the
			// loaders add nothing.
			FileStream Stream = new FileStream(Filename, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
			
			byte[] Data = new byte[Stream.Length];
			
			Stream.Read(Data, 0, Data.Length);
			Stream.Close();
			Stream.Dispose();
			
			return Data;
		}
		catch
		{
			return new byte[0];
		}
	}
	
	string LoadFileText(string Filename)
	{
		// Bytes are decoded with the system default encoding, not a fixed one.
		return Encoding.Default.GetString(LoadFileData(Filename));
	}
	
	Keys ParseKey(string Input)
	{
		// Matching ignores case and surrounding spaces. Enum.Parse also accepts numeric strings.
		return (Keys)Enum.Parse(typeof(Keys), Input.Trim(), true);
	}

	float ParseSingle(string Input)
	{
		// The invariant culture makes '.' the decimal point whatever the locale.
		return float.Parse(Input.Trim(), CultureInfo.InvariantCulture);
	}
}
}
