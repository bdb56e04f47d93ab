/// <summary>
/// Static charSelected; Scenes.Game names the player after it, or Player1 if empty.
/// </summary>
public class characterSelTween
{
	public static string charSelected;
}
