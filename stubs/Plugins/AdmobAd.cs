// A plain stand-in for the AdMob plug-in, an ad service that is not rebuilt here: each call prints
// one line, says that nobody is signed in, and shows no ad.
using System;

public class AdmobAd
{
	static AdmobAd instance;

	public static AdmobAd Instance()
	{
		if (instance == null)
			instance = new AdmobAd();
		return instance;
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("AdmobAd.ShowInterstitialAd(): nobody is signed in");
	}
}
