using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Setting is all static, so every test runs in one collection, starts from an empty store in a
/// file of its own, and resets the session fields that a launch would start fresh.
/// </summary>
[Collection("Setting")]
public abstract class SettingTestBase : IDisposable
{
    protected readonly string storePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected SettingTestBase()
    {
        PlayerPrefs.FilePath = storePath;
        Setting.playerName = string.Empty;
        Setting.currentSalePackage = SalePackage.None;
        Setting.salePackageEndTime = 0;
        Setting.isInit = false;
        Screen.width = 1280;
        Screen.height = 720;
        PlayGameServices.signedIn = false;
        PlayGameServices.unlockedAchievements.Clear();
        Prime31.AdMobAndroid.bannerUnitId = null;
        Prime31.AdMobAndroid.bannerShown = false;
    }

    // Reading the store back from its file, as a new launch does.
    protected void Restart()
    {
        PlayerPrefs.FilePath = storePath;
    }

    protected static int Now()
    {
        return (int)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
    }

    public void Dispose()
    {
        File.Delete(storePath);
    }
}
