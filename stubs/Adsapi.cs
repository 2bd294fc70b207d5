// Stand-in for the ad service behind Adsapi: it shows no ad, it logs and counts the requests.
public class Adsapi
{
    public static Adsapi Instance = new();
    public int interstitials;

    public void HeyZapShowInterstitial() => UnityEngine.Debug.Log("Ad requested: " + ++interstitials);
}
