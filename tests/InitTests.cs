/*
 * Checks what Setting.Init sets up on a first launch and keeps on later ones, how it picks the
 * quality level from the screen size, and how it moves the sale offer along once the store shows
 * an earlier run. Each test starts from an empty store file, so values written with PlayerPrefs
 * before Init stand for what earlier launches saved.
 */
using UnityEngine;
using Xunit;

public class InitTests : SettingTestBase
{
    [Fact]
    public void FirstRunSetsUpEverythingAndSecondRunKeepsIt()
    {
        // Written before Init to show that Init reads the difficulty from the store rather than
        // resetting it.
        PlayerPrefs.SetInt("Difficulty", 2);

        Setting.Init();

        Assert.True(Setting.isInit);
        Assert.Equal(5, Setting.activeMissions.Length);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, PlayerPrefs.GetInt("Run", 0));
        Assert.Equal(SalePackage.StarterPack, Setting.currentSalePackage);
        // A first run offers the starter pack for two days; the five-second slack covers the clock
        // moving between Init and Now.
        Assert.InRange(Setting.salePackageEndTime - Now(), 2 * 24 * 3600 - 5, 2 * 24 * 3600);
        Assert.Equal(2, Setting.currentDifficulty);
        Assert.Equal(MenuPages.Home, Setting.currentPage);
        Assert.Equal(Setting.inAppBilKey, IAP.publicKey);
        Assert.True(GoogleIAB.autoVerifySignatures);
        Assert.False(Setting.IAPReady);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, Setting.deviceId);
        Assert.Equal("0", Setting.playerId);
        Assert.Matches("^Player[0-9]{6}$", Setting.playerName);
        Assert.Equal(27, Setting.storeBall.Length);

        string name = Setting.playerName;
        int endTime = Setting.salePackageEndTime;
        // Restart reloads the store from its file, and the next two lines clear what memory still
        // holds, so the second Init must take name, offer and end time from the store, and Run
        // must count up to 2.
        Restart();
        Setting.playerName = string.Empty;
        Setting.currentSalePackage = SalePackage.None;
        Setting.Init();

        Assert.Equal(2, PlayerPrefs.GetInt("Run", 0));
        Assert.Equal(name, Setting.playerName);
        Assert.Equal(SalePackage.StarterPack, Setting.currentSalePackage);
        Assert.Equal(endTime, Setting.salePackageEndTime);
    }

    [Theory]
    [InlineData(1280, 720, 1)]
    [InlineData(720, 1280, 1)]
    [InlineData(1024, 768, 0)]
    public void QualityIsHighWhenEitherSideExceeds1200(int width, int height, int level)
    {
        Screen.width = width;
        Screen.height = height;

        Setting.Init();

        Assert.Equal(level, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void NameHeldInMemoryIsSavedWhenNoneIsStored()
    {
        Setting.playerName = "Striker";

        Setting.Init();

        Assert.Equal("Striker", PlayerPrefs.GetString("PlayerName", string.Empty));
    }

    [Theory]
    [InlineData(SalePackage.CheapCoin, -3600, SalePackage.None, false)]
    [InlineData(SalePackage.StarterPack, -2 * 24 * 3600, SalePackage.CheapCoin, true)]
    [InlineData(SalePackage.CheapCoin, -2 * 24 * 3600, SalePackage.CheapTicket, true)]
    [InlineData(SalePackage.CheapTicket, -2 * 24 * 3600, SalePackage.CheapCoin, true)]
    [InlineData(SalePackage.CheapTicket, 3600, SalePackage.CheapTicket, false)]
    [InlineData(SalePackage.None, -2 * 24 * 3600, SalePackage.None, false)]
    public void SaleOfferMovesAlongAfterTheFirstRun(SalePackage stored, int endFromNow, SalePackage expected, bool rotated)
    {
        int storedEnd = Now() + endFromNow;
        PlayerPrefs.SetInt("Run", 1);
        PlayerPrefs.SetInt("currentSalePackage", (int)stored);
        PlayerPrefs.SetInt("salePackageEndTime", storedEnd);

        Setting.Init();

        Assert.Equal(expected, Setting.currentSalePackage);
        // The stored package changes only when the offer rotates.
        Assert.Equal(rotated ? (int)expected : (int)stored, PlayerPrefs.GetInt("currentSalePackage", 0));
        // A rotated offer runs one day from now; with None the end time reads 0 in memory while
        // the store keeps the old one.
        if (rotated)
            Assert.InRange(Setting.salePackageEndTime - Now(), 24 * 3600 - 5, 24 * 3600);
        else if (expected == SalePackage.None)
            Assert.Equal(0, Setting.salePackageEndTime);
        else
            Assert.Equal(storedEnd, Setting.salePackageEndTime);
        Assert.Equal(rotated ? Setting.salePackageEndTime : storedEnd, PlayerPrefs.GetInt("salePackageEndTime", 0));
    }
}
