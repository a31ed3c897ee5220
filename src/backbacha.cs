/*
 * On each frame, activates the child whose index equals AppController.selectionNumber, for values
 * 0 to 3. Nothing here deactivates the other children, so an earlier choice stays visible.
 */
using UnityEngine;

public class backbacha : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if(AppController.selectionNumber ==0){
			gameObject.transform.GetChild(AppController.selectionNumber).gameObject.SetActive(true);
		}
		else if(AppController.selectionNumber ==1){
			gameObject.transform.GetChild(AppController.selectionNumber).gameObject.SetActive(true);
		}
		else if(AppController.selectionNumber ==2){
			gameObject.transform.GetChild(AppController.selectionNumber).gameObject.SetActive(true);
		}
		else if(AppController.selectionNumber ==3){
			gameObject.transform.GetChild(AppController.selectionNumber).gameObject.SetActive(true);
		}
	}
}
