using UnityEngine;

public class reStartCube : MonoBehaviour {
	//座標
	public Vector3 set_ReStartPos;

	//フラグ判定
	public bool stFulgNow;

	//glbalな初期化
	public GameObject al_masterBT;
	public masterBT al_sMasterBT;

	// Use this for initialization
	void Awake () {
		//実行に必要なオブジェクき代入
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//座標設定
		set_ReStartPos.x = this.transform.position.x;
		set_ReStartPos.y = this.transform.position.y;
		// The respawn point is set 10 units farther along z than the cube itself.
		set_ReStartPos.z = this.transform.position.z + 10; //ちょっとさがる
	}


	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	//トリガーに当たった時
	void OnTriggerEnter(Collider other) {
		GameObject otherCha_l;
		otherCha_l = other.gameObject;

		// Only the player can move the restart point; touching again just writes the same
		// position.
		if (otherCha_l.transform.tag == ("playerC")) {
			//フラグ判定
			stFulgNow  = true;
			//リスタート場所更新
			al_sMasterBT.al_reStartPos = set_ReStartPos;

		}
	}
}
