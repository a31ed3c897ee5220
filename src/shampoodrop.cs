/*
 * ShampooShow activates the shampoo object. SoapButtonOn moves ButtonsNumber3 to 3, clears
 * buttonClicked so the next step button can react, and fires "soaptrigger" on soap.
 */
using UnityEngine;

public class shampoodrop : MonoBehaviour {
	public GameObject shampoo;
	public GameObject soap;
	Animator anim;

	void Awake(){
		anim = soap.GetComponent<Animator>();
	}

	void Update()
	{
	}

	void ShampooShow ()
	{
		shampoo.SetActive(true);
	}	

	void SoapButtonOn ()
	{
		AppController.ButtonsNumber3 = 3;
		AppController.buttonClicked = false;
		anim.SetTrigger("soaptrigger");
	}
}
