/*
 * Checks that Setting's stored properties write through to PlayerPrefs and read back after a
 * restart, that some of them clamp what they are given, and that the rank, achievement and banner
 * calls reach PlayGameServices and AdMobAndroid as expected.
 */
using Xunit;

public class PersistedValueTests : SettingTestBase
{
    [Fact]
    public void ValuesAreClampedAsWrittenAndReadBackAfterARestart()
    {
        Assert.Equal(Setting.defaultCoins, Setting.lastCoins);
        // lastCoins clamps a negative to 0, while playerTicket keeps -50.
        Setting.lastCoins = -50;
        Setting.playerTicket = -50;
        Assert.Equal(0, Setting.lastCoins);
        Assert.Equal(-50, Setting.playerTicket);

        Setting.lastCoins = 1234;
        Setting.isEndGameAdEnabled = true;
        Setting.promotionCoinGiven = true;
        // Restart drops the in-memory store, so the reads below come from the file.
        Restart();

        Assert.Equal(1234, Setting.lastCoins);
        Assert.True(Setting.isEndGameAdEnabled);
        Assert.True(Setting.promotionCoinGiven);
        Setting.isEndGameAdEnabled = false;
        Assert.False(Setting.isEndGameAdEnabled);
    }

    [Fact]
    public void RankOfTwentyUnlocksTheAchievementOnlyWhenSignedIn()
    {
        Setting.playerRank = 25;
        Assert.Empty(PlayGameServices.unlockedAchievements);
        Assert.Equal(25, Setting.playerRank);

        PlayGameServices.signedIn = true;
        // Rank 25 unlocked nothing while nobody was signed in. Once signed in, 19 unlocks nothing
        // and 20 unlocks exactly one achievement.
        Setting.playerRank = 19;
        Assert.Empty(PlayGameServices.unlockedAchievements);
        Setting.playerRank = 20;
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_5" }, PlayGameServices.unlockedAchievements);
    }

    [Fact]
    public void UnlockAchievementReachesPlayGameServicesOnlyWhenSignedIn()
    {
        Setting.UnlockAchievement(2);
        Assert.Empty(PlayGameServices.unlockedAchievements);

        PlayGameServices.signedIn = true;
        Setting.UnlockAchievement(2);
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_2" }, PlayGameServices.unlockedAchievements);
    }

    [Fact]
    public void AdMobBannerIsCreatedShownAndHidden()
    {
        Setting.CreateAdMob();
        Assert.Equal(Setting.admob_android_banner_ad, Prime31.AdMobAndroid.bannerUnitId);
        Assert.True(Prime31.AdMobAndroid.bannerShown);

        // HideAdMob and ShowAdMob turn the banner created above off and back on.
        Setting.HideAdMob();
        Assert.False(Prime31.AdMobAndroid.bannerShown);

        Setting.ShowAdMob();
        Assert.True(Prime31.AdMobAndroid.bannerShown);
    }
}
