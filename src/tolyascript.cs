/*
 * Button for when ButtonsNumber3 is 4 and buttonClicked is false. A click sets buttonClicked and
 * fires "4" on showerbutton and "tolyaandar" on shower.
 */
using UnityEngine;

public class tolyascript : MonoBehaviour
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
		if (Utility.isClicked_2D(this.collider2D) && AppController.ButtonsNumber3 == 4 && AppController.buttonClicked == false) {
			AppController.buttonClicked = true;
			anim1.SetTrigger ("4");
			anim2.SetTrigger ("tolyaandar");
		}
	}
}
