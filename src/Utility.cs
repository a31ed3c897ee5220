using UnityEngine;

/// <summary>
/// The game's touch input, on the first touch.
/// </summary>
public class Utility {

	// A finger is down this frame.
	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	// The world point of touch 0.
	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
	}

	public static TouchPhase getTouched_Phase2D (int index) {
		return Input.GetTouch (index).phase;
	}

	// A tap begins this frame on that collider.
	public static bool isClicked_2D (Collider2D collider) {
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Began && Physics2D.OverlapPoint (getPositionVector2 ()) == collider;
	}
}
