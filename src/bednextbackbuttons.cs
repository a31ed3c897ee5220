/*
 * Clickable 2D button: number 1 loads scene 7, number 2 loads scene 3, and any other value does
 * nothing.
 */
using UnityEngine;

public class bednextbackbuttons : MonoBehaviour
{
	public int number;

	void Start ()
	{
	}

	void Update ()
	{
			if (Utility.isClicked_2D(this.collider2D)) {
				if (number == 1) {
						Application.LoadLevel (7);
				} else if (number == 2) {
					Application.LoadLevel (3);
				}

			}
		
	}
}
