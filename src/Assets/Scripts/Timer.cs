/// <summary>
/// Only static fields, so every reader shares one value of each.
/// </summary>
public class Timer
{
	public static int countDownSeconds;
	public static float guiTime;
	public static float restSeconds;
}
