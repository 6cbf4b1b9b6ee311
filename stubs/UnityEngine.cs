// Stand-in for the Unity engine, which does not run here: only the members the game's scripts call.
using System;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public static class Mathf {
		public static float Abs(float _value) {
			return Math.Abs (_value);
		}
	}

	public static class Debug {
		public static void LogError(object _message) {
			Console.Error.WriteLine (_message);
		}
	}
}
