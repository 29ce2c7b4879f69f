using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Asks for a rewarded ad when the benchmark starts and shows it when the player asks from the
/// reward window; a reward doubles the prize.
/// </summary>
public class AdManager : MonoBehaviour
{
    public Benchmark BenchmarkScript;
    public RewardedAd RewardBasedAd;

    public void LoadRewardBasedAd()
    {
        RewardBasedAd = new RewardedAd();
        RewardBasedAd.OnAdFailedToLoad += (sender, args) => Debug.Log("Reward ad failed to load: " + args.Message);
        RewardBasedAd.OnUserEarnedReward += (sender, args) => BenchmarkScript.RewardPlayer();
        RewardBasedAd.LoadAd(new AdRequest());
    }

    public void ShowRewardBasedAd()
    {
        if (RewardBasedAd.IsLoaded())
        {
            RewardBasedAd.Show();
        }
    }
}
