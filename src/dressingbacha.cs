using UnityEngine;

/// <summary>
/// Variant 0 keeps the scene's own sprites, while 1 to 3 overwrite them before child 0 is shown.
/// Any other value shows nothing.
/// </summary>
public class dressingbacha : MonoBehaviour {
	
	public GameObject[] bacha1;			//それぞれのオブジェクト
	public Sprite[] bacha2;				//bacha1 = bacha2		白ちゃん
	public Sprite[] bacha3;				//bacha1 = bacha3		黒ちゃん
	public Sprite[] bacha4;				//bacha1 = bacha4		金ちゃん

	private int number=0;
	
	// Use this for initialization
	void Awake () {

		//ちゃん選択
		if (AppController.selectionNumber == 0) {		//赤ちゃん
			gameObject.transform.GetChild (AppController.selectionNumber).gameObject.SetActive(true);
		} else if (AppController.selectionNumber == 1) {//白ちゃん
			// bacha1 and each sprite array need at least 6 entries in matching order, and each
			// object needs a SpriteRenderer.
			for (int i=0; i<=5; i++) {		//6種それぞれに呼び出したい画像をセット
				bacha1[i].GetComponent<SpriteRenderer>().sprite = bacha2[i];
			}
			gameObject.transform.GetChild (number).gameObject.SetActive(true);
		} else if (AppController.selectionNumber == 2) {//黒ちゃん
			for (int i=0; i<=5; i++) {
				bacha1[i].GetComponent<SpriteRenderer>().sprite = bacha3[i];
			}
			gameObject.transform.GetChild (number).gameObject.SetActive(true);
		} else if (AppController.selectionNumber == 3) {//金ちゃん
			for (int i=0; i<=5; i++) {
				bacha1[i].GetComponent<SpriteRenderer>().sprite = bacha4[i];
			}
			gameObject.transform.GetChild (number).gameObject.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
