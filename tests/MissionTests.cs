/*
 * Checks how Setting picks the block of five missions from the stored missionIndex and per-slot
 * flags, scales targets by levelCycle, records a completed slot, moves to the next block and
 * writes mission text. MarkBlock writes the mission_N_hasDone and mission_N_hasRewardGiven keys
 * that Init reads, so a test can set up finished or rewarded blocks before Init runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MissionTests : SettingTestBase
{
    static int ListLength
    {
        get { return Mission.MissionList.Length; }
    }

    /// <summary>
    /// Marks keys firstKey to firstKey + 4 as done, rewarded or not; it writes only the store, so
    /// Init must run afterwards for the effect to show.
    /// </summary>
    static void MarkBlock(int firstKey, bool rewarded)
    {
        for (int i = firstKey; i < firstKey + 5; i++)
        {
            PlayerPrefs.SetInt("mission_" + i + "_hasDone", 1);
            PlayerPrefs.SetInt("mission_" + i + "_hasRewardGiven", rewarded ? 1 : 0);
        }
    }

    [Fact]
    public void OnlyFinishedAndRewardedBlocksAreSkipped()
    {
        // A block that is done but not rewarded is kept: the index stays 0 and slot 4 loads its
        // done flag.
        MarkBlock(0, false);
        Setting.Init();
        Assert.Equal(0, Setting.missionIndex);
        Assert.Equal(1, Setting.activeMissionsDone[4]);

        // With blocks 0 and 5 both done and rewarded, Init skips both and saves the new index.
        MarkBlock(0, true);
        MarkBlock(5, true);
        Setting.Init();
        Assert.Equal(10, Setting.missionIndex);
        Assert.Equal(10, PlayerPrefs.GetInt("missionIndex", 0));
        Assert.Equal(Mission.MissionList[10].mission.missionID, Setting.activeMissions[0].missionID);
    }

    [Fact]
    public void IndexPastTheListWrapsIntoLaterCyclesAndScalesTargets()
    {
        // This is 2 × 30 + 25 = 85 with the current list: two full wraps give levelCycle 3 and
        // leave the index at 25.
        PlayerPrefs.SetInt("missionIndex", 2 * ListLength + 25);

        Setting.Init();

        Assert.Equal(3, Setting.levelCycle);
        Assert.Equal(3, PlayerPrefs.GetInt("levelCycle", 0));
        Assert.Equal(25, Setting.missionIndex);
        for (int i = 0; i < 5; i++)
        {
            MissionListItem item = Mission.MissionList[25 + i];
            // For block 25, mission 27 wants 15 × 3 = 45 but gets 40, and mission 25 wants 5 × 3 =
            // 15 but gets 9. The other missions keep the product, such as 20 × 3 = 60 for mission
            // 0.
            int cap = item.mission.missionID == 25 ? 9 : item.mission.missionID >= 26 ? 40 : int.MaxValue;
            Assert.Equal(Math.Min(cap, item.number1 * 3), Setting.activeMissions[i].number1);
            Assert.Equal(item.number2, Setting.activeMissions[i].number2);
        }
        Assert.Contains(Setting.activeMissions, m => m.missionID == 27 && m.number1 == 40);
        Assert.Contains(Setting.activeMissions, m => m.missionID == 25 && m.number1 == 9);
    }

    [Fact]
    public void CompletedSlotIsSavedOnceAndTheNextBlockFollows()
    {
        Setting.Init();

        Setting.CompleteMission(2);
        Assert.Equal(1, Setting.activeMissions[2].hasDone);
        Assert.Equal(1, PlayerPrefs.GetInt("mission_2_hasDone", 0));
        // The store flag is cleared, and the second call then leaves it at 0, because the slot is
        // already done in memory.
        PlayerPrefs.SetInt("mission_2_hasDone", 0);
        Setting.CompleteMission(2);
        Assert.Equal(0, PlayerPrefs.GetInt("mission_2_hasDone", 0));

        // Afterwards slot 0 holds list entry 5, so the block from 5 to 9 has been loaded.
        Setting.GetNewForCompleteds();
        Assert.Equal(5, Setting.missionIndex);
        Assert.Equal(Mission.MissionList[5].mission.missionID, Setting.activeMissions[0].missionID);
        // FindMissionIndex gives the slot of a mission id. The check expects the later slot if
        // slots 3 and 4 shared an id, and -1 for an id outside the block.
        Assert.Equal(Setting.activeMissions[3].missionID == Setting.activeMissions[4].missionID ? 4 : 3,
            Setting.FindMissionIndex(Setting.activeMissions[3].missionID));
        Assert.Equal(-1, Setting.FindMissionIndex(27));
    }

    [Fact]
    public void MissionTextFillsNumbersModeGoalkeeperAndTarget()
    {
        Setting.Init();
        // [X] becomes the number wrapped in [00FF00]...[-] colour markup, and [MODE] becomes the
        // mode name through Localization, keyed by the enum name.
        Assert.Equal("Score [00FF00]5[-] goals in Classic", Setting.GetMissionText(0));

        Setting.activeMissions[1] = new ActiveMission { missionID = 25, number1 = 3, number2 = 1 };
        Setting.activeMissions[2] = new ActiveMission { missionID = 26, number1 = 10, number2 = 2, mode = GameModes.TimeAttack };
        // [GK] is filled with number2 in the same markup; this template has no [MODE], so mode is
        // not used.
        Assert.Equal("Score [00FF00]3[-] goals past goalkeeper [00FF00]2[-]", Setting.GetMissionText(1));
        // [MT] takes number2 (2) and [X] takes number1 (10); TimeAttack shows as Time Attack
        // through Localization.
        Assert.Equal("Hit target [00FF00]2[-] [00FF00]10[-] times in Time Attack", Setting.GetMissionText(2));
    }

    [Theory]
    [InlineData("EN", "1. Score [00FF00]5[-] goals in [MODE]")]
    [InlineData("DE", "1. Score [00FF00]5[-] goals in [MODE]")]
    [InlineData("JP", "1. ")]
    public void DebugMissionListLogsEachEntry(string language, string firstLine)
    {
        PlayerPrefs.SetString("language", language);
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        // Debug.Log writes to the console, so its output is caught here. The console is put back
        // in finally, so a failure cannot leave later tests writing into this buffer.
        Console.SetOut(log);
        try
        {
            Setting.DebugMissionList();
        }
        finally
        {
            Console.SetOut(console);
        }

        string[] lines = log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(ListLength, lines.Length);
        Assert.Equal(firstLine, lines[0]);
    }
}
