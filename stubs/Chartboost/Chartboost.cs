// Stand-in for the Chartboost ad service (ChartboostSDK). No network and no real ads: an ad is
// "loaded" by cacheInterstitial and "shown" by showInterstitial, and the host plays the user who
// closes it (closeInterstitial). The events come in the order the service raises them.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        private readonly string m_Name;

        public CBLocation(string name)
        {
            m_Name = name;
        }

        public override string ToString()
        {
            return m_Name;
        }
    }

    public enum CBImpressionError
    {
        NoAdFound
    }

    public static class Chartboost
    {
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didDismissInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;
        public static event Action<CBLocation> didCacheInterstitial;
        public static event Func<CBLocation, bool> shouldDisplayInterstitial;
        public static event Action<CBLocation> didDisplayInterstitial;

        private static readonly HashSet<string> s_Cached = new HashSet<string>();
        private static CBLocation s_Shown;

        public static void cacheInterstitial(CBLocation location)
        {
            s_Cached.Add(location.ToString());
            if (didCacheInterstitial != null)
                didCacheInterstitial(location);
        }

        /// <summary>
        /// Shows the ad cached at the location, which uses it up; with none, the load fails.
        /// </summary>
        public static void showInterstitial(CBLocation location)
        {
            if (!s_Cached.Remove(location.ToString()))
            {
                if (didFailToLoadInterstitial != null)
                    didFailToLoadInterstitial(location, CBImpressionError.NoAdFound);
                return;
            }
            if (shouldDisplayInterstitial != null && !shouldDisplayInterstitial(location))
                return;
            s_Shown = location;
            if (didDisplayInterstitial != null)
                didDisplayInterstitial(location);
        }

        /// <summary>
        /// The user's part: closes the ad on screen.
        /// </summary>
        public static void closeInterstitial()
        {
            CBLocation location = s_Shown;
            if (location == null)
                return;
            s_Shown = null;
            if (didDismissInterstitial != null)
                didDismissInterstitial(location);
            if (didCloseInterstitial != null)
                didCloseInterstitial(location);
        }
    }
}
