// Stand-in for the game's ScriptHookDotNet scripting host: peds, vehicles and objects of the small
// in-memory world. No driving, AI or physics: tasks are recorded, seats are taken at once.
using System.Collections.Generic;

namespace GTA
{
	public abstract class Entity
	{
		internal Model model;
		internal Vector3 position;
		internal float heading;
		internal bool exists = true;
		internal Blip blip;
		internal readonly int number;
		internal abstract string Kind { get; }

		internal Entity(Model model, Vector3 position)
		{
			this.model = model;
			this.position = position;
			number = World.entities.Count + 1;
			World.entities.Add(this);
		}

		/// <summary>
		/// Empty here, so the entity stays in World.entities. In the game this hands the entity
		/// over to the game's own cleanup.
		/// </summary>
		public void NoLongerNeeded() { }

		public Blip AttachBlip() { return blip = new Blip(); }

		internal virtual Vector3 Where { get { return position; } }
	}

	public class Ped : Entity
	{
		internal Vehicle vehicle;
		internal VehicleSeat seat;
		internal bool visible = true;

		internal Ped(Model model, Vector3 position) : base(model, position)
		{
			Task = new PedTasks(this);
		}

		internal override string Kind { get { return "ped"; } }

		/// <summary>A seated ped is where its vehicle is; moving it moves the vehicle too.</summary>
		internal override Vector3 Where { get { return vehicle != null ? vehicle.position : position; } }

		public Vector3 Position
		{
			get { return Where; }
			set { if (vehicle != null) vehicle.position = value; else position = value; }
		}

		public float Heading
		{
			get { return vehicle != null ? vehicle.heading : heading; }
			set { heading = value; }
		}

		public Vehicle CurrentVehicle { get { return vehicle; } }
		public value.PedSkin Skin { get { return new value.PedSkin(this); } }
		public PedTasks Task { get; private set; }
		public bool Visible { set { visible = value; } }
		/// <summary>
		/// These setters ignore their value and nothing reads them back. The game applies
		/// invincibility, event blocking and the bike and windscreen behaviour.
		/// </summary>
		public bool Invincible { set { } }
		public bool BlockPermanentEvents { set { } }
		public bool CanBeKnockedOffBike { set { } }
		public bool WillFlyThroughWindscreen { set { } }

		public void ChangeRelationship(RelationshipGroup group, Relationship relationship) { }

		public void LeaveVehicle()
		{
			if (vehicle == null) return;
			position = new Vector3(vehicle.position.X + 2f, vehicle.position.Y, vehicle.position.Z);
			vehicle.doorsOpen = true;
			vehicle = null;
		}

		public void SayAmbientSpeech(string phrase)
		{
			Game.Print("speech: " + number + " " + model + " " + phrase);
		}

		/// <summary>
		/// Every bone gives a fixed point 0.7 above the ped's position, whereas the game gives the
		/// bone's real place.
		/// </summary>
		public Vector3 GetBonePosition(Bone bone)
		{
			Vector3 at = Where;
			return new Vector3(at.X, at.Y, at.Z + 0.7f);
		}

		internal void Seat(Vehicle target, VehicleSeat wanted)
		{
			VehicleSeat free = target.FreeSeat(wanted);
			if (free == VehicleSeat.None) return;
			vehicle = target;
			seat = free;
			target.doorsOpen = true;
		}
	}

	public class PedTasks
	{
		readonly Ped ped;
		internal readonly List<string> recorded = new List<string>();

		internal PedTasks(Ped ped) { this.ped = ped; }

		public bool AlwaysKeepTask { set { } }
		public void ClearAll() { recorded.Clear(); }
		public void ClearAllImmediately() { recorded.Clear(); }
		public void EnterVehicle(Vehicle vehicle, VehicleSeat seat) { ped.Seat(vehicle, seat); }
		public void WarpIntoVehicle(Vehicle vehicle, VehicleSeat seat) { ped.Seat(vehicle, seat); }
		public void PerformSequence(TaskSequence sequence) { recorded.AddRange(sequence.AddTask.tasks); }
	}

	public class Vehicle : Entity
	{
		internal float speed;
		internal bool hazardLights;
		internal bool doorsOpen;
		const int PassengerSeats = 16;

		internal Vehicle(Model model, Vector3 position) : base(model, position) { }

		internal override string Kind { get { return "vehicle"; } }

		public Vector3 Position { get { return position; } }
		public float Heading { set { heading = value; } }
		public float Speed { get { return speed; } }
		public DoorLock DoorLock { set { } }

		public bool HazardLightsOn { set { hazardLights = value; } }

		/// <summary>
		/// Explode, Repair, Wash and the horn only print a line. After Explode the vehicle still
		/// exists and nothing about it changes, unlike in the game.
		/// </summary>
		public void Explode() { Game.Print("vehicle: " + number + " explodes"); }
		public void Repair() { Game.Print("vehicle: " + number + " repaired"); }
		public void Wash() { Game.Print("vehicle: " + number + " washed"); }
		public void SoundHorn(int duration) { Game.Print("vehicle: " + number + " horn"); }
		public void CloseAllDoors() { doorsOpen = false; }
		public void MakeProofTo(bool bullets, bool fire, bool explosions, bool collisions, bool meleeAttacks) { }

		public Ped GetPedOnSeat(VehicleSeat seat)
		{
			foreach (Entity entity in World.entities)
			{
				Ped ped = entity as Ped;
				if (ped != null && ped.exists && ped.vehicle == this && ped.seat == seat) return ped;
			}
			return null;
		}

		public Ped CreatePedOnSeat(VehicleSeat seat, Model model)
		{
			if (!model.Loadable) return null;
			Ped ped = new Ped(model, position);
			ped.Seat(this, seat);
			return ped;
		}

		/// <summary>The asked seat if free; for AnyPassengerSeat the first free passenger seat.</summary>
		internal VehicleSeat FreeSeat(VehicleSeat wanted)
		{
			if (wanted != VehicleSeat.AnyPassengerSeat) return GetPedOnSeat(wanted) == null ? wanted : VehicleSeat.None;
			for (int seat = 0; seat < PassengerSeats; seat++)
				if (GetPedOnSeat((VehicleSeat)seat) == null) return (VehicleSeat)seat;
			return VehicleSeat.None;
		}
	}

	public class Object : Entity
	{
		internal Vehicle attachedTo;

		internal Object(Model model, Vector3 position) : base(model, position) { }

		internal override string Kind { get { return "object"; } }
		internal override Vector3 Where { get { return attachedTo != null ? attachedTo.position : position; } }

		public float Heading { set { heading = value; } }
		public bool Visible { set { } }

		public void Delete() { exists = false; }

		public void AttachToVehicle(Vehicle vehicle, Vector3 offset, Vector3 rotation) { attachedTo = vehicle; }
	}

	public class Blip
	{
		internal string name = "";
		internal bool routeActive;
		internal BlipIcon? icon;

		public string Name { set { name = value; } }
		public bool RouteActive { set { routeActive = value; } }
		public bool Friendly { set { } }
		public BlipIcon Icon { set { icon = value; } }
	}

	public class TaskSequence
	{
		public TaskSequence() { AddTask = new SequenceTasks(); }

		public SequenceTasks AddTask { get; private set; }
	}

	/// <summary>Tasks of a sequence are recorded by name, not simulated.</summary>
	public class SequenceTasks
	{
		internal readonly List<string> tasks = new List<string>();

		public void Wait(int duration) { tasks.Add("Wait " + duration); }
		public void DriveTo(Vehicle vehicle, Vector3 target, float speed) { tasks.Add("DriveTo " + target); }
		public void EnterVehicle(Vehicle vehicle, VehicleSeat seat) { tasks.Add("EnterVehicle " + vehicle.number + " " + seat); }
		public void CruiseWithVehicle(Vehicle vehicle, float speed, bool obeyTrafficLaws) { tasks.Add("Cruise " + vehicle.number + " " + speed); }
	}

	public class Camera
	{
		internal bool active;
		internal float heading;
		internal Object target;

		public float FOV { get; set; } = 45f;
		public float Heading { set { heading = value; } }
		public bool isActive { get { return active; } }

		public void Activate() { active = true; Game.camera = this; }
		public void Deactivate() { active = false; if (Game.camera == this) Game.camera = null; }
	}
}
