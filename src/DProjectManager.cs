/// <summary>
/// Where a mini-game goes on to, and the tap game's target score.
/// </summary>
public class DProjectManager
{
	public static bool isReplay;
	public static string loadSceneName;
	public static int requiredScore = 20;
}
