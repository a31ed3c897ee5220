/*
 * Shampoo button, for when AppController.ButtonsNumber3 is 2. A click while buttonClicked is false
 * sets it, which stops the other step buttons from reacting. It then fires the "2" trigger on
 * shampoobutton and "shamandar" on Shampoo.
 */
using UnityEngine;

public class shampooclick : MonoBehaviour {

	public GameObject shampoobutton;
	public GameObject Shampoo;
	Animator anim1;
	Animator anim2;
		
	void Awake()
	{
		anim1 = shampoobutton.GetComponent<Animator>();
		anim2 = Shampoo.GetComponent<Animator>();
	}
	
	void Start () {
	}
	
	void Update () 
	{		
		if (Utility.isClicked_2D(this.collider2D) && AppController.ButtonsNumber3 == 2 && AppController.buttonClicked == false)
		{
			AppController.buttonClicked = true;
			anim1.SetTrigger("2");
			anim2.SetTrigger("shamandar");
		}
	}
}
