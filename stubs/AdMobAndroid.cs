/*
 * Stand-in for the ad plug-in's Android banner. No ad is fetched; it keeps which banner unit
 * exists and whether it is shown.
 */
namespace Prime31
{
    public static class AdMobAndroid
    {
        public static string bannerUnitId;
        public static bool bannerShown;

        public static void createBanner(string unitId)
        {
            bannerUnitId = unitId;
            bannerShown = true;
        }

        public static void hideBanner(bool shouldHide)
        {
            bannerShown = bannerUnitId != null && !shouldHide;
        }
    }
}
