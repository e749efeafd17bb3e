using UnityEngine;

/// <summary>
/// On the game-play music object "GamePlayM": the first one is kept across scene loads and later
/// copies are removed, so the music goes on when the scene reloads. Audio clears AudioBegin.
/// </summary>
public class SoundInit : MonoBehaviour
{
	public static bool AudioBegin;

	void Awake()
	{
		if (AudioBegin)
		{
			Destroy(gameObject);
			return;
		}
		AudioBegin = true;
		DontDestroyOnLoad(gameObject);
	}
}
