/// <summary>
/// One of the five missions in play: a list entry with its target scaled by levelCycle, the
/// progress counters, and the done and reward flags stored in PlayerPrefs as ints.
/// </summary>
public class ActiveMission
{
    public int missionID;
    public int number1;
    public int number2;
    public GameModes mode;
    public int temp1;
    public int temp2;
    public bool hasTemp1;
    public bool hasTemp2;
    public int hasDone;
    public int hasRewardGiven;
}
