// Stand-in for Unity Analytics, whose service is not rebuilt: each custom event is printed on one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics {
	public static class Analytics {
		public static void CustomEvent(string _customEventName, IDictionary<string, object> _eventData) {
			Console.WriteLine (_customEventName + " " + string.Join (", ", _eventData.Select (p => p.Key + "=" + p.Value)));
		}
	}
}
