// Stand-in for the ConsoliAds ad service: no ad is shown; each request is printed as "ad N".
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance { get; } = new ConsoliAds();

    public void ShowAd(int sceneIndex)
    {
        Host.Print("ad " + sceneIndex);
    }
}
