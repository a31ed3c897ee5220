using UnityEngine;

public class soapdrop : MonoBehaviour {
	public GameObject sabunjhaag;

	void SoapShow ()
	{
		sabunjhaag.SetActive(true);
	}	

	/// <summary>
	/// Hands on to the shower's rinse pass: step 1 again with check 4, and frees the buttons.
	/// </summary>
	void ShowerButtonOn ()
	{
		AppController.check = 4;
		AppController.ButtonsNumber3 = 1;
		AppController.buttonClicked = false;
	}
}
