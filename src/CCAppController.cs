using UnityEngine;

/// <summary>
/// Shared game state of the mini-games, kept in statics across scene loads, and the scaling of
/// lengths from the 480 x 800 design to the screen.
/// </summary>
public class CCAppController
{
	public static int Cscore;
	public static int Chighscore;
	public static bool Ctimeover;
	public static bool Cbombing;

	public static int Fscore;
	public static int Fhighscore;
	public static int FnoOfGames;
	public static bool Ftimeover;

	public static int Bscore;
	public static float Bend;
	public static bool Btilting;
	public static bool Bletstart;
	public static bool Bchalbhai;

	public static int Dscore;
	public static int Dmissed;
	public static bool Dgameover;
	public static bool Dfruitdestroy;

	public static int Escore;
	public static int Ejellylength;
	public static bool Etimeover;

	public static bool gameOver;
	public static bool backScreen;
	public static bool chartBoostShow;
	public static bool chartBoostMainMenu;
	// Nothing turns sound or music on later, so both start on.
	public static bool volume = true;
	public static bool music = true;
	public static int scene;
	public static int animAt;

	public static float getMWidth(float width)
	{
		return width * Screen.width / 480f;
	}

	public static float getMHeight(float height)
	{
		return height * Screen.height / 800f;
	}
}
