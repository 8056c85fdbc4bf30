/*
 * Shows one title menu entry, chosen by titleTextNum, while masterBT reports the title is drawn.
 * The font size pulses while masterBT's title cursor is on this entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class titleText : MonoBehaviour {

	public GameObject al_masterBT; 
	public masterBT al_sMasterBT;

	public Text btnText;

	public int titleTextNum;

	int fonSize = 35;
	public float titleCount;

	// Use this for initialization
	void Start () {
		//実行に必要なオブジェクき代入
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//自分をテキストとして取得
		btnText = this.GetComponent<Text>();

		//ここで取得しとく。run時間恐くなりそう
		fonSize = btnText.fontSize;

	}
	
	// Update is called once per frame
	void Update () {
		//起動中のみ表示
		if (al_sMasterBT.get_titleDrawF () == true) {
			btnText.text = getText ();

			//強調判定が立っているなら
			if ( al_sMasterBT.kasol_titleNow == titleTextNum) {

				// 5·cos is truncated toward zero, so the size ranges from fonSize−5 to fonSize+5;
				// with 35 that is 30 to 40.
				btnText.fontSize = fonSize + (int)( 5*Mathf.Cos(titleCount));
				titleCount += 0.10466667f;

				//　テーブルを写した時に誤差が出ないようにオーバーしたら0
				if (titleCount > 4000) {
					titleCount = 0;
				}
			} else {
				//強調判定が立ってないのでリセット
				btnText.fontSize = fonSize;
				// Leaving the entry resets size and phase, so the next highlight starts at the
				// largest size, since cos 0 = 1.
				titleCount = 0;
			}


		} else {
			//起動中のみ表示
			btnText.text = string.Empty;
		}

	}


	//タイトル項目の名前から文字取得//
	string getText() {

		// titleTextNum 0, and any number without a case, shows Game Start. Case 1 reads fpsDrawF_p
		// every frame, so the label follows the setting.
		string spr_l = "Game Start";

		switch (titleTextNum) {
			//FPS表示有効化
		case 1:
			spr_l = "FPS Draw : ";
			if (al_sMasterBT.al_sPlayerDat.fpsDrawF_p) {
				spr_l += "ON";
			} else {
				spr_l += "OFF";
			}
			break;

			//セーブデータを消す
		case 2:
			spr_l = "Delete Power Up";
			break;

			//方向キー設定
		case 3:
			spr_l = "方向キー設定";
			break;

			//ゲーム終了
		case 4:
			spr_l = "Exit";
			break;

			//書ぬ越権表示
		case 10:
			spr_l = "Copyright (C) 2015 norvivio All Rights Reserved.";
			break;

			//体現版表示
		case 11:
			spr_l = "ー体現版ー";
			break;

		}
		//文字納め
		return spr_l;
	}
	//
	//タイトル項目の名前から文字取得//



}
