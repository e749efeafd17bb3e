/// <summary>
/// The scenes of the build, by name, in build order.
/// </summary>
public enum SceneToLoad
{
	Splash,
	MainMenu,
	SelectScene,
	Shop1,
	Shop2,
	Shop3,
	SelectLevel,
	TapGame,
	OddOneOut
}
