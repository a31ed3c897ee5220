/*
 * OnOff hides this object's renderer, freezes its Animator at speed 0 and activates shower.
 */
using UnityEngine;

public class showeroffon : MonoBehaviour {

	public GameObject shower;
	Animator anim;

	void Awake()
	{
		anim = this.gameObject.GetComponent<Animator>();
	}

	void Update () 
	{	
	}
	void OnOff () 
	{	
		gameObject.renderer.enabled = false;
		anim.speed = 0;
		shower.SetActive(true);
	}
}
