// Stand-in for the TalkingData analytics SDK: it records nothing. Not the SDK's code.
using System.Collections.Generic;

public enum Gender { MALE, FEMALE }

public static class TalkingDataGA
{
    public static void OnEvent(string actionId) { }
    public static void OnEvent(string actionId, Dictionary<string, object> parameters) { }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId) { return new TDGAAccount(); }
    public void SetAccountName(string accountName) { }
    public void SetGender(Gender gender) { }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId) { }
    public static void OnCompleted(string missionId) { }
}
