// Stand-in for the game's ScriptHookDotNet scripting host: the enums the scripts name.
namespace GTA
{
	public enum VehicleSeat { None = -3, AnyPassengerSeat = -2, Driver = -1, RightFront = 0, LeftRear = 1, RightRear = 2 }
	public enum BlipIcon { Area_Finish_Flag, TransportBusStop }
	public enum RelationshipGroup { Player }
	public enum Relationship { Respect }
	public enum DoorLock { None }
	public enum Bone { Head }
	public enum RadioStation
	{
		TheBeat, TheClassics, ElectroChoc, FusionFM, IF99, Independence, Integrity, JazzNation, K109, LCHC,
		LibertyRock, MassiveB, PLR, RadioBroker, SanJuanSounds, TheJourney, TuffGong, TheVibe, VladivostokFM, WKTT
	}
}
