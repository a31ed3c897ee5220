using UnityEngine;

public class soapclick : MonoBehaviour {

	public GameObject soapbutton;
	public GameObject Soap;
	Animator anim1;
	Animator anim2;
		
	void Awake()
	{
		anim1 = soapbutton.GetComponent<Animator>();
		anim2 = Soap.GetComponent<Animator>();
	}
	
	void Update () 
	{		
		// Soap is step 3. buttonClicked blocks repeat taps until the step finishes.
		if (Utility.isClicked_2D(this.collider2D) && AppController.ButtonsNumber3 == 3 && AppController.buttonClicked == false)
		{
			AppController.buttonClicked = true;
			anim1.SetTrigger("3");
			anim2.SetTrigger("sabunandar");
		}
	}
}
