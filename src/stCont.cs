/*
 * Keeps the stage object matching masterBT.stageNum active and sets the others inactive. Update
 * compares stageNum with stageNum_old. Otherwise it walks stages 1 through get_stageNumMax,
 * mapping each number to its object and calling SetActive only where the state differs.
 */
using UnityEngine;

public class stCont : MonoBehaviour {

	//ステージ情報

	public GameObject stSet01;
	public GameObject stSet02;
	public GameObject stSet03;
	public GameObject stSet04;
	public GameObject stSet05;
	public GameObject stSet06;
	public GameObject stSet07;
	public GameObject stSet08;

	public GameObject al_masterBT;
	public masterBT al_sMasterBT;

	int stageNum_old = -1;

	// Use this for initialization
	void Start () {
		//ステージ情報取得
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT>();

		// -1で初期化
		stageNum_old = -1;

	}
	
	// Update is called once per frame
	void Update () {
		//オブジェクトの有効化
		changeActiveTop();
	}

	//試合場所を列挙してStageナンバーで取得する
	GameObject get_stSet(int stageNumNow_l) {
		GameObject ret;
		// Any number outside 2 to 8, including 1, 0 and negatives, maps to stSet01.
		ret = stSet01;

		switch (stageNumNow_l) {
		case 2:
			ret = stSet02;
			break;
		case 3:
			ret = stSet03;
			break;
		case 4:
			ret = stSet04;
			break;
		case 5:
			ret = stSet05;
			break;
		case 6:
			ret = stSet06;
			break;
		case 7:
			ret = stSet07;
			break;
		case 8:
			ret = stSet08;
			break;
		}
		return ret;
	}

	//状態表示transform変更
	void changeActiveTop() {
		
		//内容に変化が無ければ処理しない
		if(stageNum_old == al_sMasterBT.stageNum)
			return;

		// The loop is 1-based to match stageNum, while playerDat's kill flags start at 0. With
		// stageNumMax 8 it visits 1 to 8, and a stageNum outside that range leaves every stage
		// object inactive.
		for (int i1 = 1;i1 < al_sMasterBT.al_sPlayerDat.get_stageNumMax() + 1;i1++) {
			GameObject objA;
			//直接GetcompInobjできそう
			objA = get_stSet (i1);

			if (al_sMasterBT.stageNum == i1) {
				changeActiveCore (objA, true);
			} else {
				changeActiveCore(objA,false);
			}
		}
	}
	//状態表示transform変更child
	//現状アクティブ状態
	void changeActiveCore(GameObject obj_l, bool flug) {

		//現在の状態はフラグと一致してるならやめる
		if (obj_l.activeInHierarchy == flug) {
			return;
		}

		//アクティブ状態変更
		obj_l.SetActive (flug);

	}

}
