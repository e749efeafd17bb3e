using UnityEngine;

/// <summary>
/// Tap tests against 2D colliders, read from Input and Camera.main.
/// </summary>
public class Utility
{
	/// <summary>
	/// True when a press began this frame at a point inside the enabled collider.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider)
	{
		if (collider == null || !collider.enabled || !Input.GetMouseButtonDown(0))
		{
			return false;
		}
		return collider.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
	}

	/// <summary>
	/// As isClicked_2D, for a collider whose object is on a layer in the mask.
	/// </summary>
	public static bool isClicked_2Dlayer(Collider2D collider, LayerMask mask)
	{
		return collider != null && (mask.value & (1 << collider.gameObject.layer)) != 0 && isClicked_2D(collider);
	}

	/// <summary>
	/// The phase of that touch, or Canceled when there is none.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int index)
	{
		if (Input.touchCount > index)
		{
			return Input.GetTouch(index).phase;
		}
		return TouchPhase.Canceled;
	}
}
