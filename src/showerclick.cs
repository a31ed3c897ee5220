/*
 * Shower button, for when ButtonsNumber3 is 1 and buttonClicked is false. A click sets
 * buttonClicked and fires "1" on showerbutton and "shower" on shower.
 */
using UnityEngine;

public class showerclick : MonoBehaviour
{

	public GameObject showerbutton;
	public GameObject shower;
	Animator anim1;
	Animator anim2;

	void Awake ()
	{
		anim1 = showerbutton.GetComponent<Animator> ();
		anim2 = shower.GetComponent<Animator> ();
	}

	void Update ()
	{
		if (Utility.isClicked_2D(this.collider2D) && AppController.ButtonsNumber3 == 1 && AppController.buttonClicked == false) {
			AppController.buttonClicked = true;
			anim1.SetTrigger ("1");
			anim2.SetTrigger ("shower");
		}
	}
}
