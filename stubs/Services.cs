// Stand-ins for the analytics and ad services (GoogleAnalytics, AdMob_Manager, IAS_Manager):
// each call prints one line and nothing is sent or shown.
using System;

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics Instance = new GoogleAnalytics();

	public void LogScreen(string screen)
	{
		Console.WriteLine("GoogleAnalytics.LogScreen " + screen);
	}

	public void LogEvent(string category, string action)
	{
		Console.WriteLine("GoogleAnalytics.LogEvent " + category + ": " + action);
	}
}

public class AdMob_Manager
{
	public static readonly AdMob_Manager Instance = new AdMob_Manager();

	public void showBanner(bool top, bool smart)
	{
		Console.WriteLine("AdMob_Manager.showBanner");
	}

	public void hideBanner(bool top)
	{
		Console.WriteLine("AdMob_Manager.hideBanner");
	}

	public void showInterstitial(bool load)
	{
		Console.WriteLine("AdMob_Manager.showInterstitial");
	}
}

public class IAS_Manager
{
	public static readonly IAS_Manager Instance = new IAS_Manager();

	public void ResetMainBanners()
	{
		Console.WriteLine("IAS_Manager.ResetMainBanners");
	}
}
