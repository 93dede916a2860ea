/*
 * Holds shared static strings and one flag that other classes read. None is const or readonly, so
 * any code can reassign them at run time.
 */
using UnityEngine;

public static class Constants  {

    public static string BannerAdIDForAndroid = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
    public static string BannerAdIDForIOS = "YOUR_IOS_BANNER_AD_UNIT_ID";


    public static string InterAdIDForAndroid = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
    public static string InterAdIDForIOS = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

    public static string InterAdIDsForIOS = string.Empty;

    public static string CBAppID = "YOUR_CHARTBOOST_APP_ID";
    public static string CBAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";


    /// <summary>
    /// targetName and showAds have no initializer and start as null.
    /// </summary>
    public static string targetName;
    public static string showAds;
    /// <summary>
    /// Each of these strings holds its own field name as its value.
    /// </summary>
    public static string playingCampaign="playingCampaign";
    public static string playingWanted = "playingWanted";
    public static string playingChallenge = "playingChallenge";

    public static string campaignsCleared = "campaignsCleared";
    public static string wantedCleared = "wantedCleared";
    public static string challengeCleared = "challengeCleared";
    public static string gamePlayHandlers = "gamePlayHandlers";
    public static string armyGunSolider = "armyGunSolider";
    public static string blackSuitAndBC = "blackSuitAndBC";
    
    public static string Admobhandler = "Admobhandler";
    public static string Player = "Player";
    public static string mainMenuHandler = "mainMenuHandler";
    /// <summary>
    /// Starts true. As a static field it keeps any value set at run time across scene loads.
    /// </summary>
    public static bool bulletChallange = true;
}
