using UnityEngine;

public class SelectionScreen : MonoBehaviour {

	public int Number = 0;				//数字確認用変数


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//自分自身のcolliderが押されたら
		if (Utility.isClicked_2D(collider2D)) {

			//赤ちゃんカスタマイズ画面の時
			if (Number == 0 || Number == 1 || Number == 2 || Number == 3) {
				// Read by the character scenes' Awake after the scene loads.
				AppController.selectionNumber = Number;
				Application.LoadLevel (3);
			}

			//出かける時に着せる服選択画面の時
			if (Number == 5) {
				// Values 5 to 8 load scenes 4 to 7; any other value ignores the click.
				Application.LoadLevel (4);
			} else if (Number == 6) {
				Application.LoadLevel (5);
			} else if (Number == 7) {
				Application.LoadLevel (6);
			} else if (Number == 8) {
				Application.LoadLevel (7);
			}
		}
	}
}
