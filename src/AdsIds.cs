/// <summary>
/// Links that the menus open.
/// </summary>
public class AdsIds
{
	public static string PrivacyPolicy = "https://example.com/privacy-policy";
	public static string appId = "https://example.com/store/app";
	public static string moreGames = "https://example.com/store/more-games";
}
