/// <summary>
/// String constants used as keys, for example into PlayerPrefs: saveMeCs writes and reads the
/// player's key count under keysNumber. Being const, each value is compiled into its callers.
/// </summary>
public class GameEnums
{
	public const string keysNumber = "keysNumber";
	public const string bestDistanceNSR = "bestDistanceNSR";
	public const string totalCoinsNSR = "totalCoinsNSR";
	public const string Keys = "Keys";
	public const string Char2Unlocked = "Char2Unlocked";
	public const string Char3Unlocked = "Char3Unlocked";
	public const string Char4Unlocked = "Char4Unlocked";
	public const string Char5Unlocked = "Char5Unlocked";
	public const string Char6Unlocked = "Char6Unlocked";
	public const string Char7Unlocked = "Char7Unlocked";
	public const string NoAdsDone = "NoAdsDone";
}
