/*
 * Adds each frame's time to counter and loads scene sceneNum once TimeDelay seconds (5 by default)
 * have passed.
 */
using UnityEngine;

public class changeLevel : MonoBehaviour {
	public int sceneNum;
	private float counter;
	public float TimeDelay = 5.0f;

	void Start () {
	
	}
	
	void Update () {
		counter += Time.deltaTime;
		if(counter >= TimeDelay)
		{
			Application.LoadLevel(sceneNum);
		}

	}
}
