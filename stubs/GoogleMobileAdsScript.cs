// Stand-in for the ad service's script: no ad is shown, it prints what was asked for.
using System;

public class GoogleMobileAdsScript
{
	public static void ShowBanner()
	{
		Console.WriteLine( "ads: a banner was asked for" );
	}
}
