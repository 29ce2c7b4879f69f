// Stand-in for the missing pieces of the mobile ads SDK. There is no ad network here: a request
// never gets an ad.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

namespace UnityEngine.Purchasing
{
    /// <summary>Only the namespace is imported by the game; nothing in it is called.</summary>
    internal static class Placeholder
    {
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A rewarded ad. Loading always fails, as no ad network answers here; only a test's own call
    /// to GiveReward makes it deliver a reward.
    /// </summary>
    public class RewardedAd
    {
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnUserEarnedReward;

        public void LoadAd(AdRequest request)
        {
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad network" });
        }

        public bool IsLoaded()
        {
            return false;
        }

        /// <summary>Nothing is ever loaded, so there is no ad to show.</summary>
        public void Show()
        {
        }

        public void GiveReward()
        {
            OnUserEarnedReward?.Invoke(this, EventArgs.Empty);
        }
    }
}
