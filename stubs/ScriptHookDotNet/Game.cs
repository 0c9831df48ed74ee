// Stand-in for the game's ScriptHookDotNet scripting host: Game and World keep the state of the
// small in-memory world that stubs/GameHost drives and prints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
	public static class Game
	{
		internal static TextWriter output = Console.Out;
		internal static string folder = "";
		internal static int clock;
		internal static Player player;
		internal static readonly HashSet<Keys> held = new HashSet<Keys>();
		internal static readonly Dictionary<string, int> events = new Dictionary<string, int>();
		internal static Ped targeted;
		internal static Camera camera;
		internal static bool radar;
		internal static bool faded;
		internal static readonly Camera gameCamera = new Camera();

		/// <summary>Starts a new world: game folder, output, clock, player, keys and events.</summary>
		internal static void Reset(string gameFolder, TextWriter writer)
		{
			folder = gameFolder;
			output = writer;
			clock = 0;
			World.entities.Clear();
			World.carDensity = 1f;
			World.islandsUnlocked = false;
			player = new Player();
			held.Clear();
			events.Clear();
			targeted = null;
			camera = null;
			radar = true;
			faded = false;
			Mouse.Movement = PointF.Empty;
		}

		internal static void Print(string line) { output.WriteLine(line); }

		/// <summary>
		/// Fixed values, whereas the game reports its current frame rate and screen resolution.
		/// </summary>
		public static float FPS { get { return 35f; } }
		public static string InstallFolder { get { return folder; } }
		public static Size Resolution { get { return new Size(1280, 720); } }
		public static Camera CurrentCamera { get { return camera ?? gameCamera; } }
		public static RadioStation RadioStation { set { Print("radio: " + value); } }
		public static bool LoadAllPathNodes { set { } }

		public static class Mouse
		{
			public static PointF Movement { get; internal set; }
		}

		public static void DisplayText(string text) { Print("text: " + text); }
		/// <summary>
		/// The duration is ignored, whereas the game keeps the text on screen for that long.
		/// </summary>
		public static void DisplayText(string text, int duration) { Print("text: " + text); }
		public static void FadeScreenIn() { faded = false; }
		public static void FadeScreenIn(int duration) { faded = false; }
		public static void FadeScreenOut() { faded = true; }
		public static void FadeScreenOut(int duration) { faded = true; }
		public static void FadeScreenOut(int duration, bool wait) { faded = true; if (wait) clock += duration; }
		/// <summary>
		/// Empty: the game plays the tone, but this stub makes no sound and prints nothing.
		/// </summary>
		public static void PlayPhoneKeypadTone(int tone, bool on) { }
		public static void PlayCreditsMusic() { Print("music: credits on"); }
		public static void StopCreditsMusic() { Print("music: credits off"); }
	}

	public static class World
	{
		internal static readonly List<Entity> entities = new List<Entity>();
		internal static float carDensity = 1f;
		internal static bool islandsUnlocked;

		public static float CarDensity { set { carDensity = value; } }

		public static Ped CreatePed(Vector3 position) { return new Ped("PED", position); }

		public static Ped CreatePed(Model model, Vector3 position, RelationshipGroup group)
		{
			return model.Loadable ? new Ped(model, position) : null;
		}

		public static Vehicle CreateVehicle(Model model, Vector3 position) { return model.Loadable ? new Vehicle(model, position) : null; }

		public static Object CreateObject(Model model, Vector3 position) { return model.Loadable ? new Object(model, position) : null; }

		/// <summary>The nearest existing ped within radius, never the player's own character.</summary>
		public static Ped GetClosestPed(Vector3 position, float radius)
		{
			return Closest<Ped>(position, radius, player => player != Game.player.Character);
		}

		public static Vehicle GetClosestVehicle(Vector3 position, float radius)
		{
			return Closest<Vehicle>(position, radius, vehicle => true);
		}

		static T Closest<T>(Vector3 position, float radius, Predicate<T> allowed) where T : Entity
		{
			T best = null;
			foreach (Entity entity in entities)
			{
				T candidate = entity as T;
				if (candidate == null || !candidate.exists || !allowed(candidate)) continue;
				float distance = candidate.Where.DistanceTo(position);
				if (distance <= radius && (best == null || distance < best.Where.DistanceTo(position))) best = candidate;
			}
			return best;
		}

		/// <summary>The stand-in has no map, so the name is made from the position.</summary>
		public static string GetStreetName(Vector3 position)
		{
			return "Street " + (int)Math.Floor(position.X / 100f) + "/" + (int)Math.Floor(position.Y / 100f);
		}

		/// <summary>
		/// Empty: the game streams in the area around the position, but this stub has no map to
		/// load.
		/// </summary>
		public static void LoadEnvironmentNow(Vector3 position) { }

		public static void UnlockAllIslands() { islandsUnlocked = true; }
	}
}
