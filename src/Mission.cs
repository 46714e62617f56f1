/// <summary>
/// A mission template. Its text holds [X] for the target and, where it fits, [MODE] for the game
/// mode, [GK] for a goalkeeper or [MT] for a target; hasTemp1 and hasTemp2 tell whether the
/// mission keeps progress counters between games. CoreList is indexed by missionID, and
/// MissionList is the order in which missions are handed out, five at a time.
/// </summary>
public class Mission
{
    /// <summary>
    /// Equals the template's position in CoreList, so CoreList[missionID] gives the template back.
    /// The tests compare ActiveMission.missionID with MissionListItem.mission.missionID through
    /// this value.
    /// </summary>
    public int missionID;
    /// <summary>
    /// [X] stays literal here; the tests show GetMissionText putting the scaled target, wrapped in
    /// [00FF00]...[-] colour markup, in its place.
    /// </summary>
    public string text;
    /// <summary>
    /// True for every template except missions 1, 3, 4, 11, 14 and 19.
    /// </summary>
    public bool hasTemp1;
    /// <summary>
    /// True only for missions 2, 24 and 27, the in-a-row missions, each of which also has hasTemp1
    /// set.
    /// </summary>
    public bool hasTemp2;

    public Mission(int missionID, string text, bool hasTemp1, bool hasTemp2)
    {
        this.missionID = missionID;
        this.text = text;
        this.hasTemp1 = hasTemp1;
        this.hasTemp2 = hasTemp2;
    }

    /// <summary>
    /// Holds 28 templates whose ids run from 0 to 27 in order. A new template must go at the end
    /// with the next id, or lookup by missionID returns the wrong one.
    /// </summary>
    public static Mission[] CoreList = new Mission[]
    {
        new Mission(0, "Score [X] goals in [MODE]", true, false),
        new Mission(1, "Score [X] goals in one game of [MODE]", false, false),
        new Mission(2, "Score [X] goals in a row in [MODE]", true, true),
        new Mission(3, "Make a [X] combo in [MODE]", false, false),
        new Mission(4, "Score [X] points in one game of [MODE]", false, false),
        new Mission(5, "Score [X] points in total in [MODE]", true, false),
        new Mission(6, "Play [X] games of [MODE]", true, false),
        new Mission(7, "Score [X] goals in the top corners", true, false),
        new Mission(8, "Score [X] goals with a curled shot", true, false),
        new Mission(9, "Score [X] goals off the post", true, false),
        new Mission(10, "Score [X] goals over the wall", true, false),
        new Mission(11, "Score [X] goals without a miss in [MODE]", false, false),
        new Mission(12, "Collect [X] bonuses in [MODE]", true, false),
        new Mission(13, "Score [X] goals with a bonus ball", true, false),
        new Mission(14, "Reach level [X]", false, false),
        new Mission(15, "Earn [X] coins", true, false),
        new Mission(16, "Earn [X] XP", true, false),
        new Mission(17, "Win [X] multiplayer matches", true, false),
        new Mission(18, "Play [X] multiplayer matches", true, false),
        new Mission(19, "Score [X] goals in one multiplayer match", false, false),
        new Mission(20, "Score [X] goals in the last ten seconds of [MODE]", true, false),
        new Mission(21, "Score [X] goals from long range", true, false),
        new Mission(22, "Score [X] goals with full energy", true, false),
        new Mission(23, "Make [X] combos of five in [MODE]", true, false),
        new Mission(24, "Score [X] goals in two games of [MODE] in a row", true, true),
        new Mission(25, "Score [X] goals past goalkeeper [GK]", true, false),
        new Mission(26, "Hit target [MT] [X] times in [MODE]", true, false),
        new Mission(27, "Hit target [MT] [X] times in a row in [MODE]", true, true)
    };

    /// <summary>
    /// Six blocks of five entries, 30 in all. The tests show Setting loading one block at a time
    /// from missionIndex: an index of 2 × 30 + 25 loads block 25 with levelCycle 3. Setting
    /// multiplies number1 by levelCycle, with caps of 9 for mission 25 and 40 for missions 26 and
    /// 27. For example, mission 27 with 15 in cycle 3 gives 45, capped to 40. Every template
    /// appears at least once, and missions 0 and 25 appear twice with different targets.
    /// </summary>
    public static MissionListItem[] MissionList = new MissionListItem[]
    {
        new MissionListItem(CoreList[0], 5, 0, GameModes.Classic),
        new MissionListItem(CoreList[1], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[6], 3, 0, GameModes.TimeAttack),
        new MissionListItem(CoreList[14], 2, 0, GameModes.Classic),
        new MissionListItem(CoreList[7], 2, 0, GameModes.Classic),

        new MissionListItem(CoreList[3], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[4], 500, 0, GameModes.Classic),
        new MissionListItem(CoreList[8], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[12], 3, 0, GameModes.Dribbling),
        new MissionListItem(CoreList[15], 5000, 0, GameModes.Classic),

        new MissionListItem(CoreList[2], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[5], 2000, 0, GameModes.TimeAttack),
        new MissionListItem(CoreList[9], 2, 0, GameModes.Classic),
        new MissionListItem(CoreList[25], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[16], 1000, 0, GameModes.Classic),

        new MissionListItem(CoreList[10], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[11], 5, 0, GameModes.Dribbling),
        new MissionListItem(CoreList[18], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[26], 10, 1, GameModes.TimeAttack),
        new MissionListItem(CoreList[13], 3, 0, GameModes.Classic),

        new MissionListItem(CoreList[17], 1, 0, GameModes.Classic),
        new MissionListItem(CoreList[19], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[20], 1, 0, GameModes.TimeAttack),
        new MissionListItem(CoreList[21], 3, 0, GameModes.Classic),
        new MissionListItem(CoreList[22], 3, 0, GameModes.Classic),

        new MissionListItem(CoreList[23], 2, 0, GameModes.Classic),
        new MissionListItem(CoreList[24], 5, 0, GameModes.Classic),
        new MissionListItem(CoreList[27], 15, 2, GameModes.Dribbling),
        new MissionListItem(CoreList[25], 5, 2, GameModes.Classic),
        new MissionListItem(CoreList[0], 20, 0, GameModes.Dribbling)
    };
}

/// <summary>
/// One entry of the mission list: the mission, its unscaled target number1, the goalkeeper or
/// target number2, and the mode it is played in.
/// </summary>
public class MissionListItem
{
    public Mission mission;
    /// <summary>
    /// The target before scaling: 5 goals here becomes 15 in cycle 3 unless a cap applies.
    /// </summary>
    public int number1;
    /// <summary>
    /// Non-zero only in the mission 26 entry (1), the mission 27 entry (2) and the second mission
    /// 25 entry (2). The tests show it filling [MT] and [GK] unscaled.
    /// </summary>
    public int number2;
    public GameModes mode;

    /// <summary>
    /// Entries hold references to the template objects in CoreList, so both lists share the same
    /// Mission instances.
    /// </summary>
    public MissionListItem(Mission mission, int number1, int number2, GameModes mode)
    {
        this.mission = mission;
        this.number1 = number1;
        this.number2 = number2;
        this.mode = mode;
    }
}
