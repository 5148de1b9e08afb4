// Stand-ins for the ad networks: each names the ad it would show.
using System;
using UnityEngine;

public static class AdInitializer
{
    public static void ShowChartboost()
    {
        Console.WriteLine("ad: Chartboost");
    }

    public static void ShowAdmobIntestetial()
    {
        Console.WriteLine("ad: AdMob");
    }
}

public class PlacementExample : MonoBehaviour
{
    public void GameFailAdd()
    {
        Console.WriteLine("ad: Tapjoy");
    }
}
