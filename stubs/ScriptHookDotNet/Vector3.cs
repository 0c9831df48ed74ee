// Stand-in for the game's ScriptHookDotNet scripting host: the vector and model value types.
using System;
using System.Globalization;

namespace GTA
{
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

		public float Length() { return (float)Math.Sqrt(X * X + Y * Y + Z * Z); }

		public float DistanceTo(Vector3 other)
		{
			return new Vector3(X - other.X, Y - other.Y, Z - other.Z).Length();
		}

		public float DistanceTo2D(Vector3 other)
		{
			return new Vector3(X - other.X, Y - other.Y, 0f).Length();
		}

		/// <summary>"X,Y,Z" in the invariant culture, the form the settings file stores.</summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
		}

		internal static Vector3 Parse(string text)
		{
			string[] parts = text.Split(',');
			return new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture),
				float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
		}
	}

	/// <summary>A model by name; names compare without regard to case, as the game hashes them.</summary>
	public struct Model
	{
		readonly string name;

		public Model(string name) { this.name = name; }

		public static implicit operator Model(string name) { return new Model(name); }

		/// <summary>A model with no name is one the game can't load, so nothing is made of it.</summary>
		internal bool Loadable { get { return !string.IsNullOrEmpty(name); } }

		public static bool operator ==(Model a, Model b)
		{
			return string.Equals(a.name, b.name, StringComparison.OrdinalIgnoreCase);
		}

		public static bool operator !=(Model a, Model b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is Model && this == (Model)obj; }

		public override int GetHashCode() { return (name ?? "").ToUpperInvariant().GetHashCode(); }

		public override string ToString() { return name; }
	}
}
