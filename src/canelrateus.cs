/*
 * Quits the application when this object's 2D collider is clicked.
 */
using UnityEngine;

public class canelrateus : MonoBehaviour {

	void Start () {
	
	}
	
	void Update ()
	{
		if (Utility.isClicked_2D(this.collider2D)) {
			Application.Quit();
		}
	}
}
