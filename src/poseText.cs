using UnityEngine;
using UnityEngine.UI;

public class poseText : MonoBehaviour {

	public GameObject al_masterBT;
	public masterBT al_sMasterBT;

	//画像取得変数
	public Text btnText;


	// Use this for initialization
	void Start () {
		//実行に必要なオブジェクき代入
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//自分をテキストとして取得
		btnText = this.GetComponent<Text>();
	}
	

	// Update is called once per frame
	void Update () {
		//ポーズ中取得
		if (al_sMasterBT.get_nowPose () == true) {
			// The text is rewritten every frame, so this always follows the pause state.
			btnText.text = "Pause";
		} else {
			//ポーズじゃないなら、消す
			btnText.text = string.Empty;
		}
	}

}
