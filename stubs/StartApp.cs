// Stand-in for the StartApp ad SDK, an ad service that can't be had here: each call prints what it
// was asked.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC }

		public enum BannerPosition { TOP }

		public static void addBanner(BannerType type, BannerPosition position) { Console.WriteLine("StartApp banner " + type + " " + position); }

		public static void init() { Console.WriteLine("StartApp init"); }

		public static void loadAd() { Console.WriteLine("StartApp load ad"); }

		public static void showAd() { Console.WriteLine("StartApp show ad"); }
	}
}
