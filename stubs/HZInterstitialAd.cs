// Stand-in for the ad network SDK's interstitial ads: no ad is ever available here, and show()
// shows nothing.
public static class HZInterstitialAd
{
    public static bool isAvailable() { return false; }
    public static void show() { }
}
