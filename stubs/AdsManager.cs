// Stand-in for the ad service: no network, it only counts the requests to load ads.
public static class AdsManager
{
    public static int loadRequests;

    public static void LoadAllAds()
    {
        loadRequests++;
    }
}
