/*
 * Holds the game's shared static state and the code that loads it at startup. Init must run first:
 * it builds the five active missions, picks the render quality, moves the timed sale offer along,
 * starts billing, loads or makes the player's name, and builds the store catalogue, and only then
 * sets isInit. Properties backed by PlayerPrefs survive restarts, while plain static fields start
 * fresh on each launch. Missions are read and written under keys built from missionIndex and
 * levelCycle, so InitMissions, SaveData and GetNewForCompleteds must use the same key formula.
 * Mission texts come from localized templates whose placeholders are filled with the mission's
 * numbers in NGUI color markup.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so the class acts as one global store that any scene can read. Nothing
/// here guards against being used before Init, so arrays such as activeMissions and the store lists
/// are null until Init has run.
/// </summary>
public class Setting
{
    public const string gameName = "Flick Shoot 2";
    public const string gameCode = "flickshoot2";
    public const string gameBundle = "net.solnozo.flickshoot2";
    public const string gameVersion = "1.24";
    public const int gameVersionCode = 17;

    public const string SecureCode = "YOUR_SECURE_CODE";
    public const string ProductHash = "YOUR_PRODUCT_HASH";

    public const string advBannerURL = "http://gamecenter.solnozo.example/advertise/advertise_banner.php";
    public const string advertiseURL = "http://gamecenter.solnozo.example/ad_gate.php";
    public const string advertiseIMG = "http://gamecenter.solnozo.example/advertise/img/";
    public const string tokenURL = "http://gamecenter.solnozo.example/token_v2.php";
    public const string adnetworkURL = "http://fs2.solnozo.example/adnetworks.php";
    public const string pushURL = "http://fs2.solnozo.example/push.php";
    public const int defaultCoins = 10000;

    public static Dictionary<string, string> iapPrices = new Dictionary<string, string>();

    public const string hsFlagsUrl = "http://gamecenter.solnozo.example/flickshoot2/flags/";
    public const string mpServerHost = "fs2.solnozo.example";
    public const int mpServerPort = 54321;
    public const string fbAppId = "YOUR_FACEBOOK_APP_ID";
    public const string userURL = "http://fs2.solnozo.example/user.php";
    public const string shareURL = "http://fs2.solnozo.example/share.php";
    public const string storeURL = "http://fs2.solnozo.example/purchase.php";
    public const string fbpageURL = "http://m.facebook.com/flickshoot";
    public const string inAppBilKey = "YOUR_GOOGLE_PLAY_BILLING_PUBLIC_KEY";
    public const string marketURL = "market://details?id=net.solnozo.flickshoot2";
    public const string rateURL = "market://details?id=net.solnozo.flickshoot2";

    /// <summary>
    /// The plain fields from here on live only for the current session and reset on every launch.
    /// Init sets currentPage to Home and loads currentDifficulty from PlayerPrefs. The rest are set
    /// by callers.
    /// </summary>
    public static MenuPages currentPage;
    public static GameModes currentMode;
    public static MultiGameModes multiGameMode;
    public static int currentDifficulty;
    public static bool multiMode;
    /// <summary>
    /// These catalogue arrays are null until SetStoreItems runs, which Init does near its end.
    /// Anything that loops over them earlier, such as GetItemsAvl, would throw a
    /// NullReferenceException.
    /// </summary>
    public static StoreItem[] storeStadium;
    public static StoreItem[] storeBall;
    public static StoreItem[] storeJersey;
    public static StoreItem[] storeCrampon;
    public static StoreItem[] storeSkin;
    public static GameBonus currentBonus;
    public static string country;
   
    public static Texture EndGameAdImage;
    public static string quitGameUrl;
    
    public static int multiplayerLostCount;
    public static Texture playerPhoto;
    public static Texture opponentPhoto;
    public static Texture playerFlag;
    public static Texture opponentFlag;
    
    public static Texture bannerImg;
    public static string bannerId;
    public static string bannerURL;

    public static bool replayMode;
    public static int replayNo;
    public static string replayName;
    public static string replayGameMode;
    public static Vector3 replayPosition;
    public static float replayDistance;
    public static float replaySpeed;
    public static float replayDirection;
    public static float replayBlock;
    public static float replayEnergyCounter;
    public static int replayEnergy;
    public static GameBonus replayBonus;

    public static bool directMission;
    public static int directMissionID;

    /// <summary>
    /// Init fills both fields from PlayerPrefs. The end time is in seconds since 1970, so it can be
    /// compared directly with the timestamp Init computes.
    /// </summary>
    public static SalePackage currentSalePackage;
    public static int salePackageEndTime;
    public static ActiveMission[] activeMissions;
    public static int levelCycle;
    public static int missionIndex;
    /// <summary>
    /// Runs parallel to activeMissions: slot i holds the hasDone flag of activeMissions[i].
    /// CompleteMission reads it as a guard against completing a slot twice. InitMissions replaces
    /// the array with a new one of length five.
    /// </summary>
    public static int[] activeMissionsDone = new int[5];
    
    /// <summary>
    /// The coin balance is read from PlayerPrefs on each access, so every read and write goes to
    /// storage rather than to a cached value.
    /// </summary>
    public static int lastCoins
    {
        get { return PlayerPrefs.GetInt("PlayerCoins", defaultCoins); }
        // The setter clamps negative values, so spending more than the balance leaves zero. For
        // example, setting -50 stores 0. playerTicket has no such clamp.
        set { PlayerPrefs.SetInt("PlayerCoins", Mathf.Max(0, value)); }
    }

    public static int currentStadium
    {
        get { return PlayerPrefs.GetInt("Stadium", 0); }
        set { PlayerPrefs.SetInt("Stadium", value); }
    }

    public static int currentBall
    {
        get { return PlayerPrefs.GetInt("Ball", 0); }
        set { PlayerPrefs.SetInt("Ball", value); }
    }

    public static int currentJersey
    {
        get { return PlayerPrefs.GetInt("Jersey", 0); }
        set { PlayerPrefs.SetInt("Jersey", value); }
    }

    public static int currentCrampon
    {
        // If nothing is stored yet, each read returns a fresh random value from 0 to 7, because
        // Random.Range with int bounds excludes the upper bound. After SetStoreItems has written
        // the key, the stored value is returned instead.
        get { return PlayerPrefs.GetInt("Crampon", UnityEngine.Random.Range(0, 8)); }
        set { PlayerPrefs.SetInt("Crampon", value); }
    }

    public static int currentSkin
    {
        get { return PlayerPrefs.GetInt("Skin", 0); }
        set { PlayerPrefs.SetInt("Skin", value); }
    }
    
    /// <summary>
    /// The ad flags are stored as ints rather than bools. A value is returned exactly as stored,
    /// and 0 or 3 is used when the key has never been written.
    /// </summary>
    public static int is_admob_enabled
    {
        get { return PlayerPrefs.GetInt("is_admob_enabled", 0); }
        set { PlayerPrefs.SetInt("is_admob_enabled", value); }
    }

    public static int admob_show_frequency
    {
        get { return PlayerPrefs.GetInt("admob_show_frequency", 3); }
        set { PlayerPrefs.SetInt("admob_show_frequency", value); }
    }
	
	public static int game_play_count
    {
        get { return PlayerPrefs.GetInt("game_play_count", 0); }
        set { PlayerPrefs.SetInt("game_play_count", value); }
    }
	public static string chartboost_android_appid = "YOUR_CHARTBOOST_ANDROID_APP_ID";
    public static string chartboost_android_secret = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";
    public static string chartboost_ios_appid = "YOUR_CHARTBOOST_IOS_APP_ID";
    public static string chartboost_ios_secret = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
    
    public static string admob_ios_pubid = "YOUR_ADMOB_IOS_PUBLISHER_ID";
    public static string admob_android_pubid = "YOUR_ADMOB_ANDROID_PUBLISHER_ID";
    public static string admob_ios_inter_ad = "YOUR_ADMOB_IOS_INTERSTITIAL_UNIT_ID";
    public static string admob_android_inter_ad = "YOUR_ADMOB_ANDROID_INTERSTITIAL_UNIT_ID";
    public static string admob_ios_banner_ad = "YOUR_ADMOB_IOS_BANNER_UNIT_ID";
    public static string admob_android_banner_ad = "YOUR_ADMOB_ANDROID_BANNER_UNIT_ID";
    public static string admob_android_exit_ad = "YOUR_ADMOB_ANDROID_EXIT_UNIT_ID";
    public static bool isInit = false;
    public static bool adShowed = false;

    public static string deviceId = string.Empty;
    public static string playerId = string.Empty;
    public static string playerFB = "0";
    public static string playerName = string.Empty;
    
    public static int playerRank
    {
        get { return PlayerPrefs.GetInt("PlayerRank", 1); }
		set
        {
            // The achievement at index 5 is unlocked on every write of a rank of 20 or more, not
            // only when the rank first crosses 20. UnlockAchievement does nothing if Play Game
            // Services is not signed in.
            if (value >= 20)
            {
                UnlockAchievement(5);
            }
            PlayerPrefs.SetInt("PlayerRank", value);
        }
    }

    public static string avatar_url
    {
        get { return PlayerPrefs.GetString("avatar_url", string.Empty); }
        set { PlayerPrefs.SetString("avatar_url", value); }
    }

    public static int playerXP
    {
        get { return PlayerPrefs.GetInt("PlayerXP", 0); }
        set { PlayerPrefs.SetInt("PlayerXP", value); }
    }

    public static int loginBonusFacebook
    {
        get { return PlayerPrefs.GetInt("loginBonusFacebook", 0); }
        set { PlayerPrefs.SetInt("loginBonusFacebook", value); }
    }

    public static int loginBonusGoogle
    {
        get { return PlayerPrefs.GetInt("loginBonusGoogle", 0); }
        set { PlayerPrefs.SetInt("loginBonusGoogle", value); }
    }
    
    public static int playerTicket
    {
        get { return PlayerPrefs.GetInt("PlayerTicket", 1145589076); }
        set { PlayerPrefs.SetInt("PlayerTicket", value); }
    }

    public static int multiPlayCount
    {
        get { return PlayerPrefs.GetInt("MultiPlayCount", 0); }
        set { PlayerPrefs.SetInt("MultiPlayCount", value); }
    }

    public static int bonusPlayCount
    {
        get { return PlayerPrefs.GetInt("bonusPlayCount", 0); }
        set { PlayerPrefs.SetInt("bonusPlayCount", value); }
    }

    public static int firstPushTime
    {
        // The default is 24*3600 = 86400, one day in seconds. secondPushTime below defaults to
        // 24*7*3600 = 604800, one week.
        get { return PlayerPrefs.GetInt("firstPushTime", 24 * 3600); }
        set { PlayerPrefs.SetInt("firstPushTime", value); }
    }

    public static int firstPushId
    {
        get { return PlayerPrefs.GetInt("firstPushId", 0); }
        set { PlayerPrefs.SetInt("firstPushId", value); }
    }

    public static int secondPushTime
    {
        get { return PlayerPrefs.GetInt("secondPushTime", 24 * 7 * 3600); }
        set { PlayerPrefs.SetInt("secondPushTime", value); }
    }

    public static int secondPushId
    {
        get { return PlayerPrefs.GetInt("secondPushId", 0); }
        set { PlayerPrefs.SetInt("secondPushId", value); }
    }

    public static bool isEndGameAdEnabled
    {
        get { return PlayerPrefs.GetInt("isEndGameAdEnabled", 0) == 1; }
        set { PlayerPrefs.SetInt("isEndGameAdEnabled", value ? 1 : 0); }
    }

    public static string EndGameAdImageUrl
    {
        get { return PlayerPrefs.GetString("EndGameAdImageUrl", string.Empty); }
        set { PlayerPrefs.SetString("EndGameAdImageUrl", value); }
    }

    public static string EndGameAdTargetUrl
    {
        get { return PlayerPrefs.GetString("EndGameAdTargetUrl", string.Empty); }
        set { PlayerPrefs.SetString("EndGameAdTargetUrl", value); }
    }

    public static bool updateMessageShown = false;

    public static bool gamePaused = false;
    public static bool gameEnded = false;
    public static bool shootEnded = false;
    public static int goalCounter = 0;
    
    public static int comboCounter = 0;
    public static float energyCounter = 0;
	
	public static bool promotionCoinGiven
    {
        // Only a stored 1 reads as true. A missing key, or any other number, reads as false.
        get { return PlayerPrefs.GetInt("promotionCoinGiven", 0) == 1; }
        set { PlayerPrefs.SetInt("promotionCoinGiven", (value ? 1 : 0)); }
    }
  
    public static bool menuFromMission = false;
    
    /// <summary>
    /// UnlockAchievement indexes this array directly, so the valid indexes are 0 to 5. Any other
    /// index throws IndexOutOfRangeException.
    /// </summary>
    static string[] achievementKeys = new string[]
    {
        "YOUR_ACHIEVEMENT_ID_0",
        "YOUR_ACHIEVEMENT_ID_1",
        "YOUR_ACHIEVEMENT_ID_2",
        "YOUR_ACHIEVEMENT_ID_3",
        "YOUR_ACHIEVEMENT_ID_4",
        "YOUR_ACHIEVEMENT_ID_5"
    };

	public static bool IAPReady = false;

    public static bool isPromotion = false;
    
    /// <summary>
    /// Startup entry point; it sets isInit only at the end. It loads missions first, then sets
    /// display options, handles the sale offer, starts billing, sets up the player identity, and
    /// builds the store catalogue.
    /// </summary>
    public static void Init()
    {
        InitMissions();

        // A device is treated as high resolution if either screen side exceeds 1200 pixels,
        // whatever the orientation. For example, 1280x720 gets quality level 1 and 1024x768 gets
        // level 0. The false argument means the change does not apply the expensive quality
        // settings.
        if (Screen.width > 1200 || Screen.height > 1200)
        {
            QualitySettings.SetQualityLevel(1, false);
            Debug.Log("Setting high quality");
        }
        else
        {
            QualitySettings.SetQualityLevel(0, false);
            Debug.Log("Setting low quality");
        }

        // Keeps the screen on while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        // Counts launches. Because the value is read back after it is incremented, the very first
        // launch sees 1.
        PlayerPrefs.SetInt("Run", PlayerPrefs.GetInt("Run", 0) + 1);
        if (PlayerPrefs.GetInt("Run", 0) == 1)
        {
            currentSalePackage = SalePackage.StarterPack;
            // Seconds since 1970 as an int. On the first run the starter pack lasts two days: a
            // timestamp of 1,000,000 gives an end time of 1,000,000 + 172,800 = 1,172,800.
            int unixTimestamp = (int)(System.DateTime.Now.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds;
            salePackageEndTime = unixTimestamp + 2 * 24 * 3600;
            PlayerPrefs.SetInt("currentSalePackage", (int)currentSalePackage);
            PlayerPrefs.SetInt("salePackageEndTime", salePackageEndTime);
        }
        else
        {
            // A stored package of 0 means there is no offer to track. In that case the sale fields
            // keep their starting values and nothing is rotated.
            if (PlayerPrefs.GetInt("currentSalePackage", 0) != 0)
            {
                int unixTimestamp = (int)(System.DateTime.Now.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds;
                // The offer has expired. What happens next depends on how long ago it expired.
                if (unixTimestamp >= PlayerPrefs.GetInt("salePackageEndTime", 0))
                {
                    // For the first day after expiry no offer is shown. The stored package and end
                    // time stay unchanged, so a later launch still knows which offer came last.
                    // For example, with an end time of 1,172,800, a launch at 1,200,000 shows
                    // nothing.
                    if (unixTimestamp < PlayerPrefs.GetInt("salePackageEndTime", 0) + 24 * 3600)
                    {
                        currentSalePackage = SalePackage.None;
                        salePackageEndTime = 0;
                    }
                    else
                    {
                        // At least a day has passed since expiry, so the next offer starts and
                        // lasts one day. The order is StarterPack, then CheapCoin, then
                        // CheapTicket, then back to CheapCoin, so the starter pack never returns.
                        // For example, a launch at 1,300,000 after a starter pack moves to
                        // CheapCoin ending at 1,386,400.
                        currentSalePackage = (SalePackage)PlayerPrefs.GetInt("currentSalePackage", 1);
                        if (currentSalePackage == SalePackage.StarterPack)
                        {
                            currentSalePackage = SalePackage.CheapCoin;
                            salePackageEndTime = unixTimestamp + 24 * 3600;
                            PlayerPrefs.SetInt("currentSalePackage", (int)currentSalePackage);
                            PlayerPrefs.SetInt("salePackageEndTime", salePackageEndTime);
                        }
                        else if (currentSalePackage == SalePackage.CheapCoin)
                        {
                            currentSalePackage = SalePackage.CheapTicket;
                            salePackageEndTime = unixTimestamp + 24 * 3600;
                            PlayerPrefs.SetInt("currentSalePackage", (int)currentSalePackage);
                            PlayerPrefs.SetInt("salePackageEndTime", salePackageEndTime);
                        }
                        else if (currentSalePackage == SalePackage.CheapTicket)
                        {
                            currentSalePackage = SalePackage.CheapCoin;
                            salePackageEndTime = unixTimestamp + 24 * 3600;
                            PlayerPrefs.SetInt("currentSalePackage", (int)currentSalePackage);
                            PlayerPrefs.SetInt("salePackageEndTime", salePackageEndTime);
                        }
                    }
                }
                else
                {
                    // The offer is still running, so the stored package and end time are loaded as
                    // they are.
                    currentSalePackage = (SalePackage)PlayerPrefs.GetInt("currentSalePackage", 0);
                    salePackageEndTime = PlayerPrefs.GetInt("salePackageEndTime", 0);
                }
            }
        }

        currentDifficulty = PlayerPrefs.GetInt("Difficulty", 0);
        currentPage = MenuPages.Home;
        
        // Starts the billing wrapper with the Play billing key. It also turns on automatic
        // signature checks for purchases made through Google IAB.
        IAP.init(inAppBilKey);
        GoogleIAB.setAutoVerifySignatures(true);
        
        // playerId falls back to "0" when no id has been stored.
        deviceId = SystemInfo.deviceUniqueIdentifier;
        playerId = PlayerPrefs.GetString("PlayerId", "0");
        // If no name is stored yet, one is made in the form "Player" plus a six-digit number
        // (100000 to 999998, since the upper bound is excluded) and saved. A name already held in
        // memory is saved instead of a random one.
        if (PlayerPrefs.GetString("PlayerName", string.Empty) == string.Empty)
        {
            if (playerName == string.Empty)
                playerName = "Player" + UnityEngine.Random.Range(100000, 999999);
            PlayerPrefs.SetString("PlayerName", playerName);
        }
        else
        {
            playerName = PlayerPrefs.GetString("PlayerName", string.Empty);
        }

        // This runs after the prefs-based setup, so the catalogue is built from the latest stored
        // prices and flags.
        SetStoreItems();

        // Set last, so it becomes true only if every earlier step finished without throwing.
        isInit = true;
    }

    /// <summary>
    /// The unlock is skipped without an error while the player is not signed in, so the call is not
    /// queued or retried later.
    /// </summary>
    public static void UnlockAchievement(int index)
    {
        if (PlayGameServices.isSignedIn())
            PlayGameServices.unlockAchievement(achievementKeys[index], true);
    }

    /// <summary>
    /// Rebuilds all five catalogue arrays from scratch. For each item, a literal default is passed
    /// to PlayerPrefs.GetInt under a per-item key such as "Ball4_Price", so a stored value replaces
    /// the built-in one. The method also writes the current selection for each category back to
    /// PlayerPrefs, which means the selection keys exist after the first call.
    /// </summary>
    public static void SetStoreItems()
    {
        storeStadium = new StoreItem[2];
        storeStadium[0] = new StoreItem(0, "Texture/stadium_0", 0, PlayerPrefs.GetInt("Stadium0_Price", 0), PlayerPrefs.GetInt("Stadium0_Lock", 0), PlayerPrefs.GetInt("Stadium0_Open", 0), PlayerPrefs.GetInt("Stadium0_Avl", 1));
        storeStadium[1] = new StoreItem(1, "Texture/stadium_1", 0, PlayerPrefs.GetInt("Stadium1_Price", 0), PlayerPrefs.GetInt("Stadium1_Lock", 0), PlayerPrefs.GetInt("Stadium1_Open", 0), PlayerPrefs.GetInt("Stadium1_Avl", 1));
        // This writes back the stored stadium, or 0 if none. On the first run it saves 0, so the
        // key exists from then on.
        currentStadium = PlayerPrefs.GetInt("Stadium", 0);
        
        // There are 27 ball entries, and each one's position in the array equals its id. The
        // prices start free for the first four balls and rise to 5,000,000 for the last. From ball
        // 11 onward, the string argument carries a label such as "doubleCombo"; earlier balls pass
        // an empty string.
        storeBall = new StoreItem[27];
        storeBall[0] = new StoreItem(0, "Texture/ball_0", 0, PlayerPrefs.GetInt("Ball0_Price", 0), 0, PlayerPrefs.GetInt("Ball0_Lock", 0), PlayerPrefs.GetInt("Ball0_Open", 0), PlayerPrefs.GetInt("Ball0_Avl", 1), "", 50);
        storeBall[1] = new StoreItem(1, "Texture/ball_1", 0, PlayerPrefs.GetInt("Ball1_Price", 0), 0, PlayerPrefs.GetInt("Ball1_Lock", 0), PlayerPrefs.GetInt("Ball1_Open", 0), PlayerPrefs.GetInt("Ball1_Avl", 1), "", 60);
        storeBall[2] = new StoreItem(2, "Texture/ball_2", 0, PlayerPrefs.GetInt("Ball2_Price", 0), 0, PlayerPrefs.GetInt("Ball2_Lock", 0), PlayerPrefs.GetInt("Ball2_Open", 0), PlayerPrefs.GetInt("Ball2_Avl", 1), "", 65);
        storeBall[3] = new StoreItem(3, "Texture/ball_3", 0, PlayerPrefs.GetInt("Ball3_Price", 0), 0, PlayerPrefs.GetInt("Ball3_Lock", 0), PlayerPrefs.GetInt("Ball3_Open", 0), PlayerPrefs.GetInt("Ball3_Avl", 1), "", 70);
        storeBall[4] = new StoreItem(4, "Texture/ball_4", 0, PlayerPrefs.GetInt("Ball4_Price", 5000), 0, PlayerPrefs.GetInt("Ball4_Lock", 0), PlayerPrefs.GetInt("Ball4_Open", 0), PlayerPrefs.GetInt("Ball4_Avl", 1), "", 75);
        storeBall[5] = new StoreItem(5, "Texture/ball_5", 0, PlayerPrefs.GetInt("Ball5_Price", 20000), 0, PlayerPrefs.GetInt("Ball5_Lock", 0), PlayerPrefs.GetInt("Ball5_Open", 0), PlayerPrefs.GetInt("Ball5_Avl", 1), "", 80);
        storeBall[6] = new StoreItem(6, "Texture/ball_6", 0, PlayerPrefs.GetInt("Ball6_Price", 20000), 0, PlayerPrefs.GetInt("Ball6_Lock", 0), PlayerPrefs.GetInt("Ball6_Open", 0), PlayerPrefs.GetInt("Ball6_Avl", 1), "", 85);
        storeBall[7] = new StoreItem(7, "Texture/ball_7", 12, PlayerPrefs.GetInt("Ball7_Price", 50000), 0, PlayerPrefs.GetInt("Ball7_Lock", 0), PlayerPrefs.GetInt("Ball7_Open", 0), PlayerPrefs.GetInt("Ball7_Avl", 1), "", 90);
        storeBall[8] = new StoreItem(8, "Texture/ball_8", 15, PlayerPrefs.GetInt("Ball8_Price", 50000), 0, PlayerPrefs.GetInt("Ball8_Lock", 0), PlayerPrefs.GetInt("Ball8_Open", 0), PlayerPrefs.GetInt("Ball8_Avl", 1), "", 95);
        storeBall[9] = new StoreItem(9, "Texture/ball_9", 21, PlayerPrefs.GetInt("Ball9_Price", 80000), 0, PlayerPrefs.GetInt("Ball9_Lock", 0), PlayerPrefs.GetInt("Ball9_Open", 0), PlayerPrefs.GetInt("Ball9_Avl", 1), "", 100);
        storeBall[10] = new StoreItem(10, "Texture/ball_10", 27, PlayerPrefs.GetInt("Ball10_Price", 100000), 0, PlayerPrefs.GetInt("Ball10_Lock", 0), PlayerPrefs.GetInt("Ball10_Open", 0), PlayerPrefs.GetInt("Ball10_Avl", 1), "", 100);
        storeBall[11] = new StoreItem(11, "Texture/ball_11", 30, PlayerPrefs.GetInt("Ball11_Price", 200000), 0, PlayerPrefs.GetInt("Ball11_Lock", 0), PlayerPrefs.GetInt("Ball11_Open", 0), PlayerPrefs.GetInt("Ball11_Avl", 1), "scoresDoubleInDribbling", 100);
        storeBall[12] = new StoreItem(12, "Texture/ball_12", 35, PlayerPrefs.GetInt("Ball12_Price", 300000), 0, PlayerPrefs.GetInt("Ball12_Lock", 0), PlayerPrefs.GetInt("Ball12_Open", 0), PlayerPrefs.GetInt("Ball12_Avl", 1), "doubleCombo", 100);
        storeBall[13] = new StoreItem(13, "Texture/ball_13", 40, PlayerPrefs.GetInt("Ball13_Price", 300000), 0, PlayerPrefs.GetInt("Ball13_Lock", 0), PlayerPrefs.GetInt("Ball13_Open", 0), PlayerPrefs.GetInt("Ball13_Avl", 1), "doubleCombo", 100);
        storeBall[14] = new StoreItem(14, "Texture/ball_14", 40, PlayerPrefs.GetInt("Ball14_Price", 400000), 0, PlayerPrefs.GetInt("Ball14_Lock", 0), PlayerPrefs.GetInt("Ball14_Open", 0), PlayerPrefs.GetInt("Ball14_Avl", 1), "doubleBonus", 100);
        storeBall[15] = new StoreItem(15, "Texture/ball_15", 50, PlayerPrefs.GetInt("Ball15_Price", 500000), 0, PlayerPrefs.GetInt("Ball15_Lock", 0), PlayerPrefs.GetInt("Ball15_Open", 0), PlayerPrefs.GetInt("Ball15_Avl", 1), "doubleBonus", 100);
        storeBall[16] = new StoreItem(16, "Texture/ball_16", 50, PlayerPrefs.GetInt("Ball16_Price", 500000), 0, PlayerPrefs.GetInt("Ball16_Lock", 0), PlayerPrefs.GetInt("Ball16_Open", 0), PlayerPrefs.GetInt("Ball16_Avl", 1), "doubleCoinMission", 100);
        storeBall[17] = new StoreItem(17, "Texture/ball_17", 65, PlayerPrefs.GetInt("Ball17_Price", 600000), 0, PlayerPrefs.GetInt("Ball17_Lock", 0), PlayerPrefs.GetInt("Ball17_Open", 0), PlayerPrefs.GetInt("Ball17_Avl", 1), "doubleCoinMission", 100);
        storeBall[18] = new StoreItem(18, "Texture/ball_18", 65, PlayerPrefs.GetInt("Ball18_Price", 600000), 0, PlayerPrefs.GetInt("Ball18_Lock", 0), PlayerPrefs.GetInt("Ball18_Open", 0), PlayerPrefs.GetInt("Ball18_Avl", 1), "doubleXPMission", 100);
        storeBall[19] = new StoreItem(19, "Texture/ball_19", 70, PlayerPrefs.GetInt("Ball19_Price", 700000), 0, PlayerPrefs.GetInt("Ball19_Lock", 0), PlayerPrefs.GetInt("Ball19_Open", 0), PlayerPrefs.GetInt("Ball19_Avl", 1), "doubleXPMission", 100);
        storeBall[20] = new StoreItem(20, "Texture/ball_20", 70, PlayerPrefs.GetInt("Ball20_Price", 700000), 0, PlayerPrefs.GetInt("Ball20_Lock", 0), PlayerPrefs.GetInt("Ball20_Open", 0), PlayerPrefs.GetInt("Ball20_Avl", 1), "doubleXPMulti", 100);
        storeBall[21] = new StoreItem(21, "Texture/ball_21", 80, PlayerPrefs.GetInt("Ball21_Price", 700000), 0, PlayerPrefs.GetInt("Ball21_Lock", 0), PlayerPrefs.GetInt("Ball21_Open", 0), PlayerPrefs.GetInt("Ball21_Avl", 1), "doubleXPMulti", 100);
        storeBall[22] = new StoreItem(22, "Texture/ball_22", 85, PlayerPrefs.GetInt("Ball22_Price", 800000), 0, PlayerPrefs.GetInt("Ball22_Lock", 0), PlayerPrefs.GetInt("Ball22_Open", 0), PlayerPrefs.GetInt("Ball22_Avl", 1), "doubleCoinMini", 100);
        storeBall[23] = new StoreItem(23, "Texture/ball_23", 90, PlayerPrefs.GetInt("Ball23_Price", 1000000), 0, PlayerPrefs.GetInt("Ball23_Lock", 0), PlayerPrefs.GetInt("Ball23_Open", 0), PlayerPrefs.GetInt("Ball23_Avl", 1), "doubleCoinMini", 100);
        storeBall[24] = new StoreItem(24, "Texture/ball_24", 90, PlayerPrefs.GetInt("Ball24_Price", 2000000), 0, PlayerPrefs.GetInt("Ball24_Lock", 0), PlayerPrefs.GetInt("Ball24_Open", 0), PlayerPrefs.GetInt("Ball24_Avl", 1), "doubleRewardMission", 100);
        storeBall[25] = new StoreItem(25, "Texture/ball_25", 95, PlayerPrefs.GetInt("Ball25_Price", 3000000), 0, PlayerPrefs.GetInt("Ball25_Lock", 0), PlayerPrefs.GetInt("Ball25_Open", 0), PlayerPrefs.GetInt("Ball25_Avl", 1), "doubleRewardsMini", 100);
        storeBall[26] = new StoreItem(26, "Texture/ball_26", 100, PlayerPrefs.GetInt("Ball26_Price", 5000000), 0, PlayerPrefs.GetInt("Ball26_Lock", 0), PlayerPrefs.GetInt("Ball26_Open", 0), PlayerPrefs.GetInt("Ball26_Avl", 1), "doubleAll", 100);
        currentBall = PlayerPrefs.GetInt("Ball", 0);

        // Each jersey entry is built with 0 as the fallback for its "_Avl" key, unlike the balls
        // and crampons, which use 1.
        storeJersey = new StoreItem[20];
        storeJersey[0] = new StoreItem(0, "Texture/jersey_0", 0, PlayerPrefs.GetInt("Jersey0_Price", 0), 0, PlayerPrefs.GetInt("Jersey0_Lock", 0), PlayerPrefs.GetInt("Jersey0_Open", 0), PlayerPrefs.GetInt("Jersey0_Avl", 0));
        storeJersey[1] = new StoreItem(1, "Texture/jersey_1", 0, PlayerPrefs.GetInt("Jersey1_Price", 0), 0, PlayerPrefs.GetInt("Jersey1_Lock", 0), PlayerPrefs.GetInt("Jersey1_Open", 0), PlayerPrefs.GetInt("Jersey1_Avl", 0));
        storeJersey[2] = new StoreItem(2, "Texture/jersey_2", 0, PlayerPrefs.GetInt("Jersey2_Price", 0), 0, PlayerPrefs.GetInt("Jersey2_Lock", 0), PlayerPrefs.GetInt("Jersey2_Open", 0), PlayerPrefs.GetInt("Jersey2_Avl", 0));
        storeJersey[3] = new StoreItem(3, "Texture/jersey_3", 0, PlayerPrefs.GetInt("Jersey3_Price", 0), 0, PlayerPrefs.GetInt("Jersey3_Lock", 0), PlayerPrefs.GetInt("Jersey3_Open", 0), PlayerPrefs.GetInt("Jersey3_Avl", 0));
        storeJersey[4] = new StoreItem(4, "Texture/jersey_4", 0, PlayerPrefs.GetInt("Jersey4_Price", 0), 0, PlayerPrefs.GetInt("Jersey4_Lock", 0), PlayerPrefs.GetInt("Jersey4_Open", 0), PlayerPrefs.GetInt("Jersey4_Avl", 0));
        storeJersey[5] = new StoreItem(5, "Texture/jersey_5", 0, PlayerPrefs.GetInt("Jersey5_Price", 0), 0, PlayerPrefs.GetInt("Jersey5_Lock", 0), PlayerPrefs.GetInt("Jersey5_Open", 0), PlayerPrefs.GetInt("Jersey5_Avl", 0));
        storeJersey[6] = new StoreItem(6, "Texture/jersey_6", 0, PlayerPrefs.GetInt("Jersey6_Price", 0), 0, PlayerPrefs.GetInt("Jersey6_Lock", 0), PlayerPrefs.GetInt("Jersey6_Open", 0), PlayerPrefs.GetInt("Jersey6_Avl", 0));
        storeJersey[7] = new StoreItem(7, "Texture/jersey_7", 0, PlayerPrefs.GetInt("Jersey7_Price", 0), 0, PlayerPrefs.GetInt("Jersey7_Lock", 0), PlayerPrefs.GetInt("Jersey7_Open", 0), PlayerPrefs.GetInt("Jersey7_Avl", 0));
        storeJersey[8] = new StoreItem(8, "Texture/jersey_8", 0, PlayerPrefs.GetInt("Jersey8_Price", 0), 0, PlayerPrefs.GetInt("Jersey8_Lock", 0), PlayerPrefs.GetInt("Jersey8_Open", 0), PlayerPrefs.GetInt("Jersey8_Avl", 0));
        storeJersey[9] = new StoreItem(9, "Texture/jersey_9", 10, PlayerPrefs.GetInt("Jersey9_Price", 75000), 0, PlayerPrefs.GetInt("Jersey9_Lock", 0), PlayerPrefs.GetInt("Jersey9_Open", 0), PlayerPrefs.GetInt("Jersey9_Avl", 0));
        storeJersey[10] = new StoreItem(10, "Texture/jersey_10", 15, PlayerPrefs.GetInt("Jersey10_Price", 100000), 0, PlayerPrefs.GetInt("Jersey10_Lock", 0), PlayerPrefs.GetInt("Jersey10_Open", 0), PlayerPrefs.GetInt("Jersey10_Avl", 0));
        storeJersey[11] = new StoreItem(11, "Texture/jersey_11", 20, PlayerPrefs.GetInt("Jersey11_Price", 150000), 0, PlayerPrefs.GetInt("Jersey11_Lock", 0), PlayerPrefs.GetInt("Jersey11_Open", 0), PlayerPrefs.GetInt("Jersey11_Avl", 0));
        storeJersey[12] = new StoreItem(12, "Texture/jersey_12", 25, PlayerPrefs.GetInt("Jersey12_Price", 200000), 0, PlayerPrefs.GetInt("Jersey12_Lock", 0), PlayerPrefs.GetInt("Jersey12_Open", 0), PlayerPrefs.GetInt("Jersey12_Avl", 0));
        storeJersey[13] = new StoreItem(13, "Texture/jersey_13", 30, PlayerPrefs.GetInt("Jersey13_Price", 300000), 0, PlayerPrefs.GetInt("Jersey13_Lock", 0), PlayerPrefs.GetInt("Jersey13_Open", 0), PlayerPrefs.GetInt("Jersey13_Avl", 0));
        storeJersey[14] = new StoreItem(14, "Texture/jersey_14", 35, PlayerPrefs.GetInt("Jersey14_Price", 350000), 0, PlayerPrefs.GetInt("Jersey14_Lock", 0), PlayerPrefs.GetInt("Jersey14_Open", 0), PlayerPrefs.GetInt("Jersey14_Avl", 0));
        storeJersey[15] = new StoreItem(15, "Texture/jersey_15", 40, PlayerPrefs.GetInt("Jersey15_Price", 400000), 0, PlayerPrefs.GetInt("Jersey15_Lock", 0), PlayerPrefs.GetInt("Jersey15_Open", 0), PlayerPrefs.GetInt("Jersey15_Avl", 0));
        storeJersey[16] = new StoreItem(16, "Texture/jersey_16", 45, PlayerPrefs.GetInt("Jersey16_Price", 450000), 0, PlayerPrefs.GetInt("Jersey16_Lock", 0), PlayerPrefs.GetInt("Jersey16_Open", 0), PlayerPrefs.GetInt("Jersey16_Avl", 0));
        storeJersey[17] = new StoreItem(17, "Texture/jersey_17", 50, PlayerPrefs.GetInt("Jersey17_Price", 500000), 0, PlayerPrefs.GetInt("Jersey17_Lock", 0), PlayerPrefs.GetInt("Jersey17_Open", 0), PlayerPrefs.GetInt("Jersey17_Avl", 0));
        storeJersey[18] = new StoreItem(18, "Texture/jersey_18", 55, PlayerPrefs.GetInt("Jersey18_Price", 550000), 0, PlayerPrefs.GetInt("Jersey18_Lock", 0), PlayerPrefs.GetInt("Jersey18_Open", 0), PlayerPrefs.GetInt("Jersey18_Avl", 0));
        storeJersey[19] = new StoreItem(19, "Texture/jersey_19", 60, PlayerPrefs.GetInt("Jersey19_Price", 600000), 0, PlayerPrefs.GetInt("Jersey19_Lock", 0), PlayerPrefs.GetInt("Jersey19_Open", 0), PlayerPrefs.GetInt("Jersey19_Avl", 0));
        // On the first run, the jersey key is missing, so a random jersey from 0 to 7 is picked
        // and saved. From then on it stays fixed.
        currentJersey = PlayerPrefs.GetInt("Jersey", UnityEngine.Random.Range(0, 8));

        storeCrampon = new StoreItem[7];
        storeCrampon[0] = new StoreItem(0, "Texture/crampon_0", 0, PlayerPrefs.GetInt("Crampon0_Price", 0), 0, PlayerPrefs.GetInt("Crampon0_Lock", 0), PlayerPrefs.GetInt("Crampon0_Open", 0), PlayerPrefs.GetInt("Crampon0_Avl", 1), "", 50);
        storeCrampon[1] = new StoreItem(1, "Texture/crampon_1", 0, PlayerPrefs.GetInt("Crampon1_Price", 0), 0, PlayerPrefs.GetInt("Crampon1_Lock", 0), PlayerPrefs.GetInt("Crampon1_Open", 0), PlayerPrefs.GetInt("Crampon1_Avl", 1), "", 65);
        storeCrampon[2] = new StoreItem(2, "Texture/crampon_2", 10, PlayerPrefs.GetInt("Crampon2_Price", 30000), 0, PlayerPrefs.GetInt("Crampon2_Lock", 0), PlayerPrefs.GetInt("Crampon2_Open", 0), PlayerPrefs.GetInt("Crampon2_Avl", 1), "", 75);
        storeCrampon[3] = new StoreItem(3, "Texture/crampon_3", 20, PlayerPrefs.GetInt("Crampon3_Price", 50000), 0, PlayerPrefs.GetInt("Crampon3_Lock", 0), PlayerPrefs.GetInt("Crampon3_Open", 0), PlayerPrefs.GetInt("Crampon3_Avl", 1), "", 80);
        storeCrampon[4] = new StoreItem(4, "Texture/crampon_4", 40, PlayerPrefs.GetInt("Crampon4_Price", 100000), 0, PlayerPrefs.GetInt("Crampon4_Lock", 0), PlayerPrefs.GetInt("Crampon4_Open", 0), PlayerPrefs.GetInt("Crampon4_Avl", 1), "", 85);
        storeCrampon[5] = new StoreItem(5, "Texture/crampon_5", 50, PlayerPrefs.GetInt("Crampon5_Price", 200000), 0, PlayerPrefs.GetInt("Crampon5_Lock", 0), PlayerPrefs.GetInt("Crampon5_Open", 0), PlayerPrefs.GetInt("Crampon5_Avl", 1), "", 90);
        storeCrampon[6] = new StoreItem(6, "Texture/crampon_6", 60, PlayerPrefs.GetInt("Crampon6_Price", 350000), 0, PlayerPrefs.GetInt("Crampon6_Lock", 0), PlayerPrefs.GetInt("Crampon6_Open", 0), PlayerPrefs.GetInt("Crampon6_Avl", 1), "", 100);
        // This saves 0 when no crampon is stored. After it runs, the key exists, so the random
        // default in the currentCrampon getter no longer applies.
        currentCrampon = PlayerPrefs.GetInt("Crampon", 0);

        // The face entries are built only from literals and read no PlayerPrefs keys. Their ids do
        // not match their array positions from index 6 onward.
        storeSkin = new StoreItem[20];
        storeSkin[0] = new StoreItem(0, "Texture/futbolcu_surat01", 0, 0, 0, 0, 1);
        storeSkin[1] = new StoreItem(1, "Texture/futbolcu_surat02", 0, 0, 0, 0, 1);
        storeSkin[2] = new StoreItem(2, "Texture/futbolcu_surat03", 0, 0, 0, 0, 1);
        storeSkin[3] = new StoreItem(3, "Texture/futbolcu_surat04", 0, 0, 0, 0, 1);
        storeSkin[4] = new StoreItem(4, "Texture/futbolcu_surat05", 0, 0, 0, 0, 1);
        storeSkin[5] = new StoreItem(5, "Texture/futbolcu_surat06", 0, 0, 0, 0, 1);
        storeSkin[6] = new StoreItem(2, "Texture/futbolcu_surat07", 0, 0, 0, 0, 1);
        storeSkin[7] = new StoreItem(3, "Texture/futbolcu_surat08", 0, 0, 0, 0, 1);
        storeSkin[8] = new StoreItem(4, "Texture/futbolcu_surat09", 0, 0, 0, 0, 1);
        storeSkin[9] = new StoreItem(5, "Texture/futbolcu_surat10", 0, 0, 0, 0, 1);
        storeSkin[10] = new StoreItem(5, "Texture/futbolcu_surat11", 0, 0, 0, 0, 1);
        storeSkin[11] = new StoreItem(1, "Texture/futbolcu_surat12", 0, 0, 0, 0, 1);
        storeSkin[12] = new StoreItem(2, "Texture/futbolcu_surat13", 0, 0, 0, 0, 1);
        storeSkin[13] = new StoreItem(3, "Texture/futbolcu_surat14", 0, 0, 0, 0, 1);
        storeSkin[14] = new StoreItem(4, "Texture/futbolcu_surat15", 0, 0, 0, 0, 1);
        storeSkin[15] = new StoreItem(5, "Texture/futbolcu_surat16", 0, 0, 0, 0, 1);
        storeSkin[16] = new StoreItem(2, "Texture/futbolcu_surat17", 0, 0, 0, 0, 1);
        storeSkin[17] = new StoreItem(3, "Texture/futbolcu_surat18", 0, 0, 0, 0, 1);
        storeSkin[18] = new StoreItem(4, "Texture/futbolcu_surat19", 0, 0, 0, 0, 1);
        storeSkin[19] = new StoreItem(5, "Texture/futbolcu_surat20", 0, 0, 0, 0, 1);
        // On the first run, one of the 20 faces (0 to 19) is chosen at random and saved.
        currentSkin = PlayerPrefs.GetInt("Skin", UnityEngine.Random.Range(0, 20));
    }

    /// <summary>
    /// Builds a JSON object that maps names such as "Ball4" to prices. Only stadiums, balls and
    /// jerseys whose available field equals 1 are included. Crampons and faces are never part of
    /// the result. SetStoreItems must have run first.
    /// </summary>
    public static string GetItemsAvl()
    {
        Hashtable ht = new Hashtable();

        foreach (StoreItem item in storeStadium)
            if (item.available == 1)
                ht["Stadium" + item.id] = item.price;

        foreach (StoreItem item in storeBall)
            if (item.available == 1)
                ht["Ball" + item.id] = item.price;
        
        foreach (StoreItem item in storeJersey)
            if (item.available == 1)
                ht["Jersey" + item.id] = item.price;

        // For example, if only ball 4 is available at its default price, the result is
        // {"Ball4":5000}. The key order is not fixed, because Hashtable does not keep insertion
        // order.
        return OldPrime31.Json.jsonEncode(ht);
    }

    /// <summary>
    /// Puts the catalogue back to its built-in values: the stored per-item keys that SetStoreItems
    /// reads are deleted and the catalogue is built again. SetStoreItems must have run first.
    /// </summary>
    public static void ResetItems()
    {
        string[] kinds = { "Stadium", "Ball", "Jersey", "Crampon" };
        StoreItem[][] lists = { storeStadium, storeBall, storeJersey, storeCrampon };
        for (int k = 0; k < kinds.Length; k++)
            for (int n = 0; n < lists[k].Length; n++)
                foreach (string field in new string[] { "_Price", "_Lock", "_Open", "_Avl" })
                    PlayerPrefs.DeleteKey(kinds[k] + n + field);

        SetStoreItems();
    }

    /// <summary>
    /// No bounds check is done here. An index outside 0 to 4, or a call before Init, throws.
    /// </summary>
    public static ActiveMission GetActiveMission(int ind)
    {
        return activeMissions[ind];
    }

    /// <summary>
    /// Loads the five active missions, skipping forward past any block of five in which every
    /// mission is both done and rewarded. It also resets the direct-mission fields and the done
    /// flags, then saves the resulting state.
    /// </summary>
    static void InitMissions()
    {
    	directMission = false;
        directMissionID = 0;
        activeMissionsDone = new int[5];
        // levelCycle starts at 1. It goes up each time missionIndex runs past the end of the
        // mission list, and each cycle scales the mission targets in GetNextMission.
        levelCycle = PlayerPrefs.GetInt("levelCycle", 1);
        activeMissions = new ActiveMission[5];
		missionIndex = PlayerPrefs.GetInt("missionIndex", 0);
        
        int counter = 0;
        do {
            // Wraps missionIndex into the list and counts one new cycle per wrap. For example,
            // with a 30-entry list, missionIndex 35 becomes 5 and levelCycle goes from 1 to 2.
            while(missionIndex >= Mission.MissionList.Length) {
                missionIndex -= Mission.MissionList.Length;
                levelCycle++;
                PlayerPrefs.SetInt("levelCycle", levelCycle);
            }

            for(int i = 0; i < 5; i++)
            {
            	ActiveMission cMission = GetNextMission(missionIndex+i);

                // The global key index is missionIndex + i + (levelCycle - 1) * list length, so
                // each mission in each cycle has its own key. For example, with a 30-entry list,
                // cycle 2, missionIndex 5 and i = 0, the key is "mission_35_hasDone".
                cMission.hasDone = PlayerPrefs.GetInt("mission_" + (missionIndex + i + ((levelCycle - 1) * Mission.MissionList.Length)) + "_hasDone", 0);
                activeMissionsDone[i] = cMission.hasDone;
                
                cMission.hasRewardGiven = PlayerPrefs.GetInt("mission_" + (missionIndex + i + ((levelCycle - 1) * Mission.MissionList.Length)) + "_hasRewardGiven", 0);
                activeMissions[i] = cMission;

                // counter counts the slots that still need work, meaning not done or not yet
                // rewarded. One such slot is enough to keep this block.
                if (cMission.hasDone < 1 || cMission.hasRewardGiven < 1)
                    counter++;
            }
            // If all five missions are done and rewarded, the next block of five is tried, and the
            // wrap check at the top runs again. counter is still 0 at this point, so the loop
            // condition repeats the block's test.
            if (counter < 1)
                missionIndex += 5;
            else
                break;
        } while(counter < 1);

        Debug.Log(levelCycle + " : " + missionIndex);

        // Saves the loaded flags and the final missionIndex. After a skip, the next launch starts
        // at the new block.
        SaveData();
    }

    /// <summary>
    /// Writes the five slots' flags under the same key formula InitMissions reads. If either
    /// formula changes, both must change together, or progress would be saved under one key and
    /// read from another.
    /// </summary>
    public static void SaveData()
    {
        for(int i = 0; i < 5; i++)
        {
            PlayerPrefs.SetInt("mission_" + (missionIndex + i + ((levelCycle - 1) * Mission.MissionList.Length)) + "_hasDone", activeMissions[i].hasDone);
            PlayerPrefs.SetInt("mission_" + (missionIndex + i + ((levelCycle - 1) * Mission.MissionList.Length)) + "_hasRewardGiven", activeMissions[i].hasRewardGiven);
        }
        
        PlayerPrefs.SetInt("missionIndex", missionIndex);
    }

    /// <summary>
    /// Builds a fresh mission from the list entry with both flags cleared; InitMissions then loads
    /// the saved flags. Only number1 is scaled by levelCycle. number2 and mode are copied
    /// unchanged.
    /// </summary>
    static ActiveMission GetNextMission(int mIndex)
    {
        ActiveMission cMission = new ActiveMission();

        cMission.missionID = Mission.MissionList[mIndex].mission.missionID;
        cMission.number1 = Mission.MissionList[mIndex].number1 * levelCycle;
        // Scaled targets are capped for missions 26 and 27 (at 40) and mission 25 (at 9). For
        // example, a base of 15 in cycle 3 gives 45, which becomes 40 for mission 26.
        if (cMission.missionID == 26 || cMission.missionID == 27)
            cMission.number1 = Mathf.Min(40, cMission.number1);
        else if (cMission.missionID == 25)
            cMission.number1 = Mathf.Min(9, cMission.number1);

        cMission.number2 = Mission.MissionList[mIndex].number2;
        cMission.mode = Mission.MissionList[mIndex].mode;
        cMission.temp1 = 0;
        cMission.temp2 = 0;
        cMission.hasTemp1 = Mission.MissionList[mIndex].mission.hasTemp1;
        cMission.hasTemp2 = Mission.MissionList[mIndex].mission.hasTemp2;
        cMission.hasDone = 0;
        cMission.hasRewardGiven = 0;

        return cMission;
    }

    /// <summary>
    /// Fills the localized template "mission" plus the id. The [GK] or [MT] placeholder is filled
    /// first, and only for missions 25 or 26 and 27. Then [X] gets the scaled target and [MODE]
    /// gets the localized mode name.
    /// </summary>
    public static string GetMissionText(int ind)
    {
        string msg = Localization.Get("mission" + activeMissions[ind].missionID);

        if (activeMissions[ind].missionID == 25)
            msg = PutTheGK(msg, activeMissions[ind].number2);
        else if (activeMissions[ind].missionID == 26 || activeMissions[ind].missionID == 27)
            msg = PutTheMT(msg, activeMissions[ind].number2);

        // If the template has no [X] or [MODE], the Replace call leaves it unchanged.
        msg = PutTheNumber(msg, activeMissions[ind].number1);
        msg = PutTheMode(msg, activeMissions[ind].mode);

        return msg;
    }
    
    static string PutTheMode(string t, GameModes mode)
    {
        return t.Replace("[MODE]", Localization.Get(mode.ToString()));
    }

    static string PutTheNumber(string t, int n)
    {
        // Wraps the number in NGUI color markup, so it shows in green; "[-]" ends the color.
        return t.Replace("[X]", "[00FF00]" + n + "[-]");
    }

    static string PutTheGK(string t, int n)
    {
        // Shows number2 plus one, so a stored 0 reads as 1.
        return t.Replace("[GK]", "[00FF00]" + (n + 1) + "[-]");
    }

    static string PutTheMT(string t, int n)
    {
        return t.Replace("[MT]", "[00FF00]" + n + "[-]");
    }
    
    /// <summary>
    /// Returns the slot index of the mission with the given id, or -1 if none matches. All five
    /// slots are scanned, so if the same id appears twice, the later slot wins.
    /// </summary>
    public static int FindMissionIndex(int mID)
    {
        int ind = -1;

        for (int i = 0; i < 5; i++)
            ind = activeMissions[i].missionID == mID ? i : ind;
        
        return ind;
    }

    /// <summary>
    /// Marks a slot done and saves it right away. Calling it again for a done slot does nothing.
    /// The reward flag is left unchanged, so that slot still counts as open in InitMissions until
    /// the reward is given.
    /// </summary>
    public static void CompleteMission(int index)
    {
        if (activeMissionsDone[index] == 1)
            return;

        activeMissionsDone[index] = 1;
        activeMissions[index].hasDone = 1;
      
        SaveData();
    }

    /// <summary>
    /// Moves the saved index forward by five, then reloads everything. InitMissions reads this
    /// value back and may skip further if the next block is also fully finished.
    /// </summary>
    public static void GetNewForCompleteds()
    {
        PlayerPrefs.SetInt("missionIndex", missionIndex + 5);
        InitMissions();
    }

    /// <summary>
    /// Logs every entry of the mission list, numbered from 1, with [X] filled with the unscaled
    /// target. The text is taken from Mission.CoreList for the language codes listed. Any other
    /// language leaves the text empty, so only the number prefix is logged.
    /// </summary>
    public static void DebugMissionList()
    {
        int i = 1;
        string t;
        foreach (MissionListItem item in Mission.MissionList)
        {
            t = PlayerPrefs.GetString("language");
            string msg = ""; 
			
			if(t == "EN"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "TR"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "IT"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "PO"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "FR"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "DE"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}else if(t == "ES"){
				msg = Mission.CoreList[item.mission.missionID].text;
			}
            msg = PutTheNumber(msg, item.number1);

            Debug.Log(i + ". " + msg);
            i++;
        }
    }

    public static void CreateAdMob()
    {
        Prime31.AdMobAndroid.createBanner(admob_android_banner_ad);
    }

    public static void ShowAdMob()
    {
        Prime31.AdMobAndroid.hideBanner(false);
    }

    public static void HideAdMob()
    {
        Prime31.AdMobAndroid.hideBanner(true);
    }
}
