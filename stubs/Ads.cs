// Stand-ins for the ad services: the AdMob banner and the ChartBoost interstitial. They show no
// ads; they print what they would show or hide.
using UnityEngine;

public static class AdMob
{
    public static void RequestBanner() => Engine.Print("[ad] banner shown");
    public static void HideBanner() => Engine.Print("[ad] banner hidden");
}

/// <summary>Shows an interstitial each time it is enabled.</summary>
public class ChartBoostGeneric : MonoBehaviour
{
    void OnEnable() => Engine.Print("[ad] interstitial shown");
}
