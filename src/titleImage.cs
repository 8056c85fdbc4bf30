using UnityEngine;
using UnityEngine.UI;

public class titleImage : MonoBehaviour {

	public GameObject al_masterBT;
	public masterBT al_sMasterBT;

	//画像取得変数
	public Image btnImage;


	// Use this for initialization
	void Start () {
		//実行に必要なオブジェクき代入
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//自分を画像として取得
		btnImage = this.GetComponent<Image>();
	}
	

	// Update is called once per frame
	void Update () {
		//起動中のみ表示
		if (al_sMasterBT.get_titleDrawF () == true) {
			// Shown only while masterBT reports the title state.
			btnImage.enabled = true;
		} else {
			//起動中のみ表示
			btnImage.enabled = false;
		}
	}
}
