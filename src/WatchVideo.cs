using UnityEngine;

/// <summary>
/// On the persistent "RewardedVideoCaller" object: its first child is the pause button that
/// scenes show and hide. Keeps the object across scene loads and records the camera position
/// that the pause popup restores.
/// </summary>
public class WatchVideo : MonoBehaviour
{
	public static string canvasName = "none";
	public static string nameOfCanvas = "none";
	public static GameObject pause;
	public static Vector3 initialCamerPosition;

	void Awake()
	{
		pause = transform.GetChild(0).gameObject;
		initialCamerPosition = Camera.main.transform.position;
		DontDestroyOnLoad(gameObject);
	}
}
