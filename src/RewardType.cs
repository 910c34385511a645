/// <summary>
/// The reward AdsManager.Rewarded grants once a rewarded video is reported watched.
/// </summary>
public enum RewardType { Coins, Unlock, DoubleReward, WatchToResume }
