using UnityEngine;
using UnityEngine.UI;


public class readyText : MonoBehaviour
{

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
	void Update ()
	{
		if (al_sMasterBT.get_readyDrawF () == true) {
			btnText.text = "Stage " + al_sMasterBT.stageNum + "\nReady";
		}else if (al_sMasterBT.clearEff1 == 1) {
			// The stage number is not shown here, only the word.
			btnText.text = "Stage " + "\nClear";
		} else {
			btnText.text = string.Empty;
		}
	}

}
