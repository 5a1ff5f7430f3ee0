// Stand-in for the StartApp ad network, not the network: it prints one line for each call.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showAd() => Console.WriteLine("StartApp: show ad");
        public static void loadAd() => Console.WriteLine("StartApp: load ad");
    }
}
