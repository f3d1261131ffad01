// Stand-in for the game's ad network (Ads): not rebuilt; each call prints what would be shown.
using System;

public class Ads {
	static readonly Ads instance = new Ads();

	public static Ads GetInstance() { return instance; }
	public void ShowInterstitialFirst() { Console.WriteLine("Ad shown: interstitial"); }
	public void ChangeBannerPosition(int position) { Console.WriteLine("Ad banner at position " + position); }
}
