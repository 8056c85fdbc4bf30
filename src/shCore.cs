using UnityEngine;

//弾のパラメータ挙動を保存しておくデータ

//初期化後undateしか行わないので全てpublic。
// Core data of one shot; shCont reads and writes these fields.
public class shCore : MonoBehaviour {

	//弾の種類
	public eShotName set_sn;

	//初期発射方向
	public float al_rotY;


	//検出用bool
	//一種類弾ならブレイク用spwボア
	//の予定だったが反応が遅れて貫通が出来ず
	public bool sw;



	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	//トリガーに当たった時
	void OnTriggerEnter(Collider other) {
		GameObject other_go;
		other_go = other.gameObject;

		//タグ判定
		if (other_go.transform.tag == "deadLineCh") {
			// Shots touching the dead line are removed at once.
			Destroy (this.gameObject);
		}

		//久式の名残り
		sw = true;
	}
}
