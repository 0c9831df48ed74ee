// Stand-in for the game's ScriptHookDotNet scripting host: the natives the scripts call.
using System;
using System.Collections.Generic;

namespace GTA.Native
{
	public static class Function
	{
		/// <summary>Which host "event" each time-since native reads.</summary>
		static readonly Dictionary<string, string> EventOf = new Dictionary<string, string>
		{
			{ "GET_TIME_SINCE_PLAYER_HIT_CAR", "hitcar" },
			{ "GET_TIME_SINCE_PLAYER_HIT_PED", "hitped" },
			{ "GET_TIME_SINCE_PLAYER_RAN_LIGHT", "ranlight" },
			{ "GET_TIME_SINCE_PLAYER_DROVE_ON_PAVEMENT", "pavement" },
			{ "GET_TIME_SINCE_PLAYER_HIT_BUILDING", "building" },
		};

		public static void Call(string name, params object[] arguments)
		{
			if (name == "DISPLAY_RADAR") Game.radar = (bool)arguments[0];
			else if (name == "ATTACH_CAM_TO_OBJECT") ((Camera)arguments[0]).target = (Object)arguments[1];
			else throw new NotSupportedException(name);
		}

		/// <summary>The ms since the host's last matching event on the game clock, -1 if none.</summary>
		public static T Call<T>(string name, params object[] arguments)
		{
			int happened;
			if (!EventOf.ContainsKey(name)) throw new NotSupportedException(name);
			object since = Game.events.TryGetValue(EventOf[name], out happened) ? Game.clock - happened : -1;
			return (T)since;
		}
	}
}
