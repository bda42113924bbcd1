// Stand-in for the Chartboost ad SDK, an ad service that can't be had here: each call prints what it
// was asked, and an interstitial counts as there once it was cached for its location.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost cache interstitial " + location);
			cached.Add(location);
		}

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void showInterstitial(CBLocation location) { Console.WriteLine("Chartboost show interstitial " + location); }
	}
}
