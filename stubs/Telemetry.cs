// Stand-in for the outside telemetry service, which can't be had: every event, with its
// properties and metrics, and every exception is written to System.Diagnostics.Trace instead.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ElmeDor
{
	internal static class Telemetry
	{
		public static void TrackEvent(string name, IDictionary<string, string> properties, IDictionary<string, double> metrics)
		{
			Trace.WriteLine("Event " + name
				+ (properties == null ? "" : " " + string.Join("; ", properties.Select(p => p.Key + "=" + p.Value)))
				+ (metrics == null ? "" : " " + string.Join("; ", metrics.Select(m => m.Key + "=" + m.Value))));
		}

		public static void TrackException(Exception e)
		{
			Trace.WriteLine("Exception " + e);
		}

		public static void Flush()
		{
			Trace.Flush();
		}
	}
}
