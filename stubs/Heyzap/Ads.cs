// Stand-in for the Heyzap ad service (namespace Heyzap), not its code, and no network: a fetched
// rewarded video is ready until shown; what the viewer did with a shown one is the host's input.
namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static bool isReady, isShowing;
        static AdDisplayListener listener;

        public static void Fetch()
        {
            isReady = true;
        }

        public static bool IsAvailable()
        {
            return isReady;
        }

        public static void Show()
        {
            isShowing = isReady;
            isReady = false;
        }

        public static void SetDisplayListener(AdDisplayListener displayListener)
        {
            listener = displayListener;
        }

        /// <summary>The host's call: the shown video ended in this state ("incentivized_result_complete",
        /// "incentivized_result_incomplete" or "failed"), sent to the listener. Nothing when none is shown.</summary>
        public static void Finish(string adState)
        {
            if (!isShowing)
                return;
            isShowing = false;
            listener?.Invoke(adState, "");
        }

        internal static void Reset()
        {
            isReady = isShowing = false;
            listener = null;
        }
    }

    public static class HZInterstitialAd
    {
        /// <summary>How many interstitials were shown, for the host to read.</summary>
        public static int shownCount;

        public static void Show()
        {
            shownCount++;
        }
    }
}
