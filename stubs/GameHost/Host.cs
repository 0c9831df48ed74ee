// Stand-in for the game: the host's part and no more. It creates Quaveria.BusMod and BusBridgeFix
// as the scripting host would, raises their KeyDown, Tick and PerFrameDrawing, and prints what a
// player would see. The commands are listed in README.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;

namespace GameHost
{
	public class Host
	{
		readonly TextWriter output;
		readonly List<Script> scripts = new List<Script>();

		public Host(string gameFolder, TextWriter output)
		{
			this.output = output;
			Game.Reset(gameFolder, output);
			Create(() => new Quaveria.BusMod());
			Create(() => new BusBridgeFix());
		}

		void Create(Func<Script> make)
		{
			try { scripts.Add(make()); }
			catch (Exception error) { Report(error); }
		}

		public void Run(TextReader input)
		{
			string line;
			while ((line = input.ReadLine()) != null) Execute(line);
		}

		public void Execute(string line)
		{
			int comment = line.IndexOf('#');
			string[] words = (comment >= 0 ? line.Substring(0, comment) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			try { Command(words[0], words.Skip(1).ToArray()); }
			catch (Exception error) { Report(error); }
		}

		void Command(string name, string[] args)
		{
			Ped me = Game.player.Character;
			switch (name)
			{
				case "key":
					Keys key = ParseKey(args[0]);
					bool wasHeld = !Game.held.Add(key);
					foreach (Script script in scripts) Raise(() => script.RaiseKeyDown(key));
					if (!wasHeld) Game.held.Remove(key);
					break;
				case "hold": Game.held.Add(ParseKey(args[0])); break;
				case "release": Game.held.Remove(ParseKey(args[0])); break;
				case "goto":
					me.Position = Vector(args, 0);
					if (args.Length > 3) me.Heading = Number(args[3]);
					break;
				case "speed": me.CurrentVehicle.speed = Number(args[0]); break;
				case "event": Game.events[args[0]] = Game.clock; break;
				case "wanted": Game.player.WantedLevel = (int)Number(args[0]); break;
				case "mouse": Game.Mouse.Movement = new PointF(Number(args[0]), Number(args[1])); break;
				case "aim":
					// In the game the targeted ped follows where the player aims. Here it is the
					// nearest ped within the given radius, never the player's own character.
					Game.targeted = World.GetClosestPed(me.Position, Number(args[0]));
					output.WriteLine("aim: " + (Game.targeted == null ? "none" : Describe(Game.targeted)));
					break;
				case "tick":
					int count = args.Length > 0 ? (int)Number(args[0]) : 1;
					for (int i = 0; i < count; i++)
					{
						// Each step advances the clock by the smallest Interval among the scripts
						// and ticks every script. The game instead ticks each script on its own
						// Interval, so here the fastest script sets the pace for all.
						Game.clock += scripts.Min(script => script.Interval);
						foreach (Script script in scripts) Raise(script.RaiseTick);
					}
					break;
				case "frame": foreach (Script script in scripts) Raise(script.RaisePerFrameDrawing); break;
				case "status": output.WriteLine(Status()); break;
				case "near":
					float radius = Number(args[0]);
					foreach (Entity entity in World.entities)
						if (entity.exists && entity != me && entity.Where.DistanceTo(me.Position) <= radius)
							output.WriteLine("near: " + Describe(entity));
					break;
				case "put":
					Entity target = World.entities[(int)Number(args[0]) - 1];
					target.position = Vector(args, 1);
					Ped ped = target as Ped;
					if (ped != null) ped.vehicle = null;
					break;
				default: throw new ArgumentException("unknown command " + name);
			}
		}

		void Raise(Action handler)
		{
			try { handler(); }
			catch (Exception error) { Report(error); }
		}

		void Report(Exception error)
		{
			output.WriteLine("error: " + error.GetType().Name + ": " + error.Message);
		}

		string Status()
		{
			Ped me = Game.player.Character;
			Vehicle vehicle = me.CurrentVehicle;
			return "status: at " + me.Position + " heading " + Format(me.Heading) + " money " + Game.player.Money
				+ " wanted " + Game.player.WantedLevel + " model " + Game.player.Model
				+ (me.visible ? "" : " hidden")
				+ " vehicle " + (vehicle == null ? "none" : vehicle.number + " " + vehicle.model + " speed " + Format(vehicle.speed)
					+ (vehicle.hazardLights ? " hazard" : "") + (vehicle.doorsOpen ? " doors open" : ""))
				+ " density " + Format(World.carDensity) + " islands " + (World.islandsUnlocked ? "unlocked" : "locked")
				+ " radar " + (Game.radar ? "on" : "off") + (Game.faded ? " screen dark" : "")
				+ " camera " + (Game.camera == null ? "off" : "on heading " + Format(Game.camera.heading)
					+ (Game.camera.target == null ? "" : " at " + Game.camera.target.Where));
		}

		static string Describe(Entity entity)
		{
			string text = entity.number + " " + entity.Kind + " " + entity.model + " at " + entity.Where;
			if (entity.blip != null)
				text += " blip " + (entity.blip.name == "" ? "-" : entity.blip.name) + (entity.blip.routeActive ? " route" : "")
					+ (entity.blip.icon.HasValue ? " icon " + entity.blip.icon : "");
			Ped ped = entity as Ped;
			if (ped != null && ped.vehicle != null) text += " seat " + ped.seat + " in " + ped.vehicle.number;
			if (ped != null && ped.Task.recorded.Count > 0) text += " tasks " + string.Join("; ", ped.Task.recorded);
			Vehicle vehicle = entity as Vehicle;
			Ped driver = vehicle == null ? null : vehicle.GetPedOnSeat(VehicleSeat.Driver);
			if (driver != null) text += " driver " + (driver == Game.player ? "player" : driver.number.ToString());
			return text;
		}

		static Keys ParseKey(string name) { return (Keys)Enum.Parse(typeof(Keys), name, true); }

		static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

		static Vector3 Vector(string[] args, int first)
		{
			return new Vector3(Number(args[first]), Number(args[first + 1]), Number(args[first + 2]));
		}

		static string Format(float value) { return value.ToString("0.##", CultureInfo.InvariantCulture); }
	}
}
