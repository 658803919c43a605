// Stand-in for the ad service, the game's face of the ad SDK: it shows no ad, it only says when one would show.
using System;

public class AdMobController
{
    public static readonly AdMobController Instance = new AdMobController();

    public void SceneLoading() => Console.WriteLine("an ad would show at scene loading");
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
