/*
 * Spawns shot prefabs for characters and for other shots. createShotByChara and createShotByShot
 * take the owner tag, position, yaw and target from their source. createShotA then instantiates
 * the prefab picked by getShotPrefab, applies those values and calls shCont.init with the shot
 * type and target. Only shots fired by a character are also stepped forward once through
 * moveFoward.
 */
using UnityEngine;

//全ショットを管理する。プレハブとして.*でまとめる。

//shotの種類とか列挙厨になるので別ファイル
public class shBox : MonoBehaviour
{
	public GameObject sh000;
	public GameObject sh001;//直進
	public GameObject sh002;//追尾

	public GameObject sh003;//投擲
	public GameObject sh004;//爆発

	public GameObject sh005;

	void Awake()
	{
	}

	void Start()
	{
	}

	void Update()
	{	
	}

	//前向きに移動する
	void moveFoward(GameObject shot_l)
	{
		// The box's world forward is used as an offset in the shot's local space. With an
		// unrotated box that is (0, 0, 0.5): half a unit along the shot's own forward.
		shot_l.transform.Translate(this.transform.forward * 0.5f, Space.Self);
	}


	//どちらでも使える
	GameObject createShotA(eShotName sn_l,Vector3 pos,float rotY_l,string tag_l,GameObject target_l)
	{
		Vector3 rotb;

		//生成
		GameObject shInsA = Instantiate(getShotPrefab(sn_l));

		//方向設定
		rotb = shInsA.transform.eulerAngles;
		rotb.y = rotY_l;
		shInsA.transform.eulerAngles = rotb;

		//座標設定
		shInsA.transform.position = pos;

		//タグを合わせる
		shInsA.transform.tag = tag_l;

		//ショットさん初期化
		shCont scon1;
		scon1 = shInsA.GetComponent<shCont> ();
		// Instantiate has already run shCont.Awake, which called init with the prefab's values;
		// this second call replaces them with the requested type and target.
		scon1.init(sn_l,target_l);


		return shInsA;
	}

	//キャラから生成
	public void createShotByChara(eShotName sn_l, chCont ccon_l) {
		//デフォルトは敵弾
		GameObject shInsB;
		string tag_l = "enemySh";//この段階では所属側の保存のみ
		GameObject charaA;
		chCore ccore1;

		charaA = ccon_l.gameObject;

		//キャラから情報引き出し
		ccore1 = charaA.GetComponent<chCore>();

		//プレイヤーならプレイヤー弾
		if (charaA.transform.tag == "playerC") {//片側範囲有効処理にコロっと変わるのでは
			// Only the playerC tag makes a player shot; shots from any other character keep
			// enemySh.
			tag_l = "playerSh";
		}
		//ショット生成
		shInsB = createShotA(sn_l,charaA.transform.position,ccore1.al_yRot,tag_l,ccon_l.al_targetObj);
		moveFoward (shInsB);
	}

	//ショットから生成
	public void createShotByShot(eShotName sn_l, shCont scon_l) {
		//デフォルトは敵弾
		string tag_l = "enemySh";//この段階では所属側の保存のみ
		GameObject shotA;
		shCore score1;

		shotA = scon_l.gameObject;

		//ショットから情報引き出し
		score1 = shotA.GetComponent<shCore>();

		//プレイヤー弾ならプレイヤー弾
		if (shotA.transform.tag == "playerSh") {//片側範囲有効処理にコロっと変わるのでは
			// A child shot keeps its parent's side: playerSh stays playerSh and anything else
			// becomes enemySh. Unlike createShotByChara, there is no forward step.
			tag_l = "playerSh";
		}
		//ショット生成
		createShotA(sn_l,shotA.transform.position,score1.al_rotY,tag_l,scon_l.al_targetObj);
	}

	//ショット生成処理
	GameObject getShotPrefab(eShotName sn_l) {
		//
		//	指定弾を生成する
		//	許容させたい列挙は各判定に増やす
		//

		//判定内
		switch (sn_l) {
			//direct
			case eShotName.eSN000_straight:
				//直進全般は同じプレハブ
				return sh001;
			//投げ
			case eShotName.eSN001_grenade:
				return sh003;
			//爆発
			case eShotName.eSN002_grenadeExplode:
				return sh004;

			//二段階目
			//直進全般
			case eShotName.eSN003_straight2:
			case eShotName.eSN004_straight3:
			case eShotName.eSN005_straight4:
			case eShotName.eSN006_straight5:
			case eShotName.eSN007_straight6:
				//直進全般は同じプレハブ
				return sh001;

			//直進追尾
			case eShotName.eSN011_straightHoming:
			case eShotName.eSN012_straightHoming:
				return sh002;

			case eShotName.eSN021_straightBaster:
				return sh002;

			case eShotName.eSN031_grenadeHoming:
				return sh003;

			case eShotName.eSN111_straight1:
			case eShotName.eSN112_straight2:
				return sh002;

			default:
				break;
		}
		// Shot names without a case fall back to sh001, the prefab the straight shots use.
		return sh001;
	}
}
