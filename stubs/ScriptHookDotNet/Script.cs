// Stand-in for the game's ScriptHookDotNet scripting host: the Script base class and its events,
// raised by stubs/GameHost instead of the game.
using System;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
	public delegate void KeyEventHandler(object sender, KeyEventArgs e);
	public delegate void GraphicsEventHandler(object sender, GraphicsEventArgs e);

	public class KeyEventArgs : EventArgs
	{
		internal KeyEventArgs(Keys key) { Key = key; }
		public Keys Key { get; private set; }
	}

	public class GraphicsEventArgs : EventArgs
	{
		internal GraphicsEventArgs(Graphics graphics) { Graphics = graphics; }
		public Graphics Graphics { get; private set; }
	}

	/// <summary>Each DrawText of a frame is printed as "draw: TEXT".</summary>
	public class Graphics
	{
		public void DrawText(string text, float x, float y, System.Drawing.Color color)
		{
			Game.Print("draw: " + text);
		}
	}

	public abstract class Script
	{
		protected Script()
		{
			Settings = new SettingsFile(Path.Combine(Path.Combine(Game.InstallFolder, "scripts"), GetType().Name + ".ini"));
		}

		public event EventHandler Tick;
		public event KeyEventHandler KeyDown;
		public event GraphicsEventHandler PerFrameDrawing;

		public Player Player { get { return Game.player; } }
		public SettingsFile Settings { get; private set; }
		public int Interval { get; set; } = 100;

		/// <summary>Advances the game clock; nothing sleeps.</summary>
		public void Wait(int duration) { Game.clock += duration; }

		public bool isKeyPressed(Keys key) { return Game.held.Contains(key); }

		public bool Exists(Entity entity) { return entity != null && entity.exists; }

		internal void RaiseKeyDown(Keys key)
		{
			if (KeyDown != null) KeyDown(this, new KeyEventArgs(key));
		}

		internal void RaiseTick()
		{
			if (Tick != null) Tick(this, EventArgs.Empty);
		}

		internal void RaisePerFrameDrawing()
		{
			if (PerFrameDrawing != null) PerFrameDrawing(this, new GraphicsEventArgs(new Graphics()));
		}
	}
}
