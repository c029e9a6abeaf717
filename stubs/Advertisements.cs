// Stand-in for Unity Ads: a test ad is always ready, and showing one prints its placement.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Always ready here.
        /// </summary>
        public static bool IsReady() => true;

        public static void Show(string placement) => Console.WriteLine("Ad shown: " + placement);
    }
}
