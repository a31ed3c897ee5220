/*
 * On each frame while AppController.chartBoostShow is false, pressing Escape sets
 * chartBoostMainMenu and loads a scene chosen by BackNumber. Before loading, it resets the shared
 * AppController fields that scene reads. Values 1 and 2 load scenes 1 and 2. Values 3 to 6 all
 * load scene 3, but each resets different button-progress fields.
 */
using UnityEngine;

public class GoBack : MonoBehaviour
{
	/// <summary>
	/// A BackNumber outside 1 to 6 still sets chartBoostMainMenu on Escape but loads no scene.
	/// </summary>
	public int BackNumber;
	public GameObject btn;
	public GameObject dialogue;

	void Start ()
	{
	}

	void Update ()
	{

		if (!AppController.chartBoostShow) {
						if (Input.GetKeyDown (KeyCode.Escape)) {

							AppController.chartBoostMainMenu = true;

							if (BackNumber == 1) {
							AppController.isSound = true;
							AppController.isVolume = true;
								Application.LoadLevel (1);
							} else if (BackNumber == 2) {
							AppController.isSound = true;
							AppController.isVolume = true;
								Application.LoadLevel (2);
							} else if (BackNumber == 3) {
							AppController.isSound = true;
							AppController.isVolume = true;
								AppController.ButtonsNumber = 1;
								Application.LoadLevel (3);
							} else if (BackNumber == 4) {
							AppController.isSound = true;
							AppController.isVolume = true;
								AppController.ButtonsNumber2 = 1;
								Application.LoadLevel (3);
							} else if (BackNumber == 5) {
							// Case 5 clears fullkapra, halfkapra and the one to six flags and sets
							// isFunctional, so scene 3 opens with none of them selected.
							AppController.fullkapra = false;
							AppController.halfkapra = false;
							AppController.isFunctional = true;
							AppController.one = false;
							AppController.two = false;
							AppController.three = false;
							AppController.four = false;
							AppController.five = false;
							AppController.six = false;
							AppController.isSound = true;
							AppController.isVolume = true;
																						Application.LoadLevel (3);
							} else if (BackNumber == 6) {
								// Case 6 restarts the bathing sequence: check goes to 0,
								// ButtonsNumber3 to 1 so only the button that requires 1 responds,
								// and buttonClicked is cleared so that click is accepted.
								AppController.check = 0;
								AppController.ButtonsNumber3 = 1;
						AppController.buttonClicked = false;
								Application.LoadLevel (3);
							}
						}
				}
	}
}
