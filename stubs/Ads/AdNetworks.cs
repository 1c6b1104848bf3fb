// Shared state of the ad-network stand-ins: a network's ads are ready once it started or loaded one, and
// each call prints one line.
using System.Collections.Generic;
using UnityEngine;

internal static class AdNetworks
{
	internal static readonly HashSet<string> started = new HashSet<string>();

	internal static void Call(string network, string call)
	{
		FrameLoop.Print("ad", network + " " + call);
	}

	internal static void Ready(string network, string call)
	{
		started.Add(network);
		Call(network, call);
	}

	internal static bool IsReady(string network)
	{
		return started.Contains(network);
	}

	internal static bool Show(string network, string call)
	{
		bool ready = IsReady(network);
		Call(network, call + (ready ? ": played to the end" : ": not ready"));
		return ready;
	}
}
