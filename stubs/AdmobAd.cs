// Stand-in for the AdMob plug-in's AdmobAd: an ad service is not rebuilt here. It shows nothing;
// it writes on the console that an interstitial was asked for, and counts them.
using System;

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    public int Interstitials;

    public static AdmobAd Instance() => instance;

    public void ShowInterstitialAd()
    {
        Interstitials++;
        Console.WriteLine("AdmobAd: interstitial asked for (stand-in, nothing shown)");
    }
}
