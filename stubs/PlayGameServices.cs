/*
 * Stand-in for the sign-in and achievements plug-in (Play Game Services). Nobody is signed in
 * unless a test sets signedIn; an achievement is recorded only while signed in.
 */
using System.Collections.Generic;

public static class PlayGameServices
{
    public static bool signedIn;
    public static List<string> unlockedAchievements = new List<string>();

    public static bool isSignedIn() { return signedIn; }

    public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
    {
        if (signedIn)
            unlockedAchievements.Add(achievementId);
    }
}
