/// <summary>
/// The page an interstitial follows; AdsManager passes its name as the ad placement.
/// </summary>
public enum ReachedPage { Menu, LevelComplete, LevelFail }
