// Stand-in for the Unity Ads SDK, which is not here: it always has a video at hand, and showing one
// prints a line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static void Show() => Console.WriteLine("Unity Ads video shown");
    }
}
