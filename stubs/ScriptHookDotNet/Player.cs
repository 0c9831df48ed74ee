// Stand-in for the game's ScriptHookDotNet scripting host: the player, and the skins it can wear.
namespace GTA
{
	public class Player
	{
		internal Player() { Character = new Ped("PLAYER", new Vector3()); }

		public Ped Character { get; private set; }
		public int Money { get; set; }
		public int WantedLevel { get; set; }

		public Model Model
		{
			get { return Character.model; }
			set { Character.model = value; }
		}

		public value.PedSkin Skin { get { return Character.Skin; } }

		/// <summary>The ped the host's "aim" chose, while it exists.</summary>
		public Ped GetTargetedPed()
		{
			return Game.targeted != null && Game.targeted.exists ? Game.targeted : null;
		}

		public static bool operator ==(Ped ped, Player player)
		{
			return !ReferenceEquals(player, null) && !ReferenceEquals(ped, null) && ReferenceEquals(ped, player.Character);
		}

		public static bool operator !=(Ped ped, Player player) { return !(ped == player); }

		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }

		public override int GetHashCode() { return Character.number; }
	}

	/// <summary>A saved skin: the model it was captured from.</summary>
	public class SkinTemplate
	{
		internal Model model;

		public static implicit operator SkinTemplate(value.PedSkin skin)
		{
			return new SkinTemplate { model = skin.ped.model };
		}
	}
}

namespace GTA.value
{
	public class PedSkin
	{
		internal readonly Ped ped;

		internal PedSkin(Ped ped) { this.ped = ped; }

		/// <summary>Applies a saved skin's model to the ped that wears this skin.</summary>
		public SkinTemplate Template { set { ped.model = value.model; } }
	}
}
