/*
 * Runs one shot's behaviour on a tick clock. Each frame adds masterBT's time speed to an
 * accumulator, and each whole unit runs one tick of phase1_all. phase1_all dispatches on the shot
 * type stored in shCore to a movement routine, then checks the lifetime. The routines rewrite
 * al_deadCountVal on every tick, and the shot is destroyed once its tick count passes that value,
 * or at once when the battle phase is eBP_ReStart. init must set the type, yaw and target before
 * the first tick.
 */
using UnityEngine;

//一つのショットの制御を行う
/// <summary>
/// Moves one shot on a fixed-step clock scaled by the global time speed, and removes it by tick
/// count or on restart.
/// </summary>
public class shCont : MonoBehaviour {

	//時間進行	
	private float timeCount;

	//コア
	public shCore al_sc;

	//global
	public GameObject al_masterBT;
	public masterBT al_sMasterBT;

	//パラメータ処理の進捗
	public int al_createCountNow;

	//処理時間調整
	public float al_timeSpeed = 1f;


	//ターゲッティング用
	public GameObject al_targetObj;

	//死ぬまでの時間
	public int al_deadCountVal = 30;


	//状態関係
	//AI関係ベクタ
	public Vector3 al_AICounterVelocity;
	//AI関係feg
	public float al_AICounterF01;




	/// <summary>
	/// Runs during Instantiate, before createShotA's init, so the first init here uses the prefab's
	/// set_sn and whatever al_targetObj the prefab holds.
	/// </summary>
	void Awake()
	{
		//実行に必要なオブジェクき代入
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//作成時にはcore保存
		al_sc = this.transform.GetComponent<shCore>();

		//独自ターゲッティング用オブジェクトを登録
		init(al_sc.set_sn,al_targetObj);

		//AI関係ベクタ初期化
		al_AICounterVelocity = Vector3.zero;
		al_AICounterF01 = 0;
	}


	void Start()
	{
	}

	void Update()
	{
		//時間調整
		al_timeSpeed = al_sMasterBT.set_timeSpeed;


		//時間制御
		if (timeCount >= 1) {
			// At most one tick runs per frame. At set_timeSpeed 0.5 a tick comes every second
			// frame, while any speed above 1 still gives one per frame. At speed 1 the first tick
			// comes on the second frame.
			timeCount -= 1;
			//メイン制御へ
			phase1_all();
			//咬合処理加算
			al_createCountNow++;
		}
		//加算加算
		timeCount += al_timeSpeed;

		//死亡処理
		forthDeath (); 
	}

	//外部コントロール処理

	//強制強制リスタート時に死ぬ
	void forthDeath()
	{
		//リスタートなら
		if (al_sMasterBT.al_bp == eBattlePhase.eBP_ReStart) {
			// Checked every frame rather than per tick, so a restart removes shots even at time
			// speed 0.
			Destroy (this.gameObject);
		}

	}


	//
	//	各ショットの挙動設定
	//

	//フェイズ１　全制御まとめ　舞着でまとめるとややこしいことに
	//実装
	//予定されたレンジに入れた時にショット生成
	void phase1_all()
	{
		//基本パラメータで分岐
		switch (al_sc.set_sn)
		{
			case eShotName.eSN000_straight:
				shotAct000();
				break;

			case eShotName.eSN001_grenade:
				shotAct001();
				break;

			case eShotName.eSN002_grenadeExplode:
				shotAct002();
				break;

			case eShotName.eSN003_straight2:
				shotAct003();
				break;

			case eShotName.eSN004_straight3:
				shotAct004();
				break;

			case eShotName.eSN005_straight4:
				shotAct005();
				break;

			case eShotName.eSN006_straight5:
				shotAct006();
				break;

			case eShotName.eSN007_straight6:
				shotAct007();
				break;

			case eShotName.eSN011_straightHoming:
				shotAct011();
				break;

			case eShotName.eSN012_straightHoming:
				shotAct012();
				break;

			case eShotName.eSN021_straightBaster:
				shotAct021();
				break;

			case eShotName.eSN031_grenadeHoming:
				shotAct031();
				break;

			case eShotName.eSN111_straight1:
				shotAct111();
				break;

			case eShotName.eSN112_straight2:
				shotAct112();
				break;

		}

		//死の演出
		deadProcess();
	}

	//志望時間
	void deadProcess()
	{
		// A negative limit never expires. The count is tested before Update increments it, so a
		// limit of 50 destroys the shot when the count is 51, which is its 52nd tick.
		if (al_deadCountVal >= 0 && al_createCountNow > al_deadCountVal) {
			Destroy (this.gameObject);
		}
	}


	public void init(eShotName sn_l, GameObject target_l)
	{
		//作成時にはcore保存
		al_sc = this.transform.GetComponent<shCore>();
		al_sc.al_rotY = this.transform.eulerAngles.y;//現在rot保存
		//コアへ種別保存
		al_sc.set_sn = sn_l;


		//テストロード
		loadStateA(sn_l);


		//処理系全般
		//初期化
		al_createCountNow = 0;

		al_targetObj = target_l;
	}

	//種別毎数値吐き出し
	void loadStateA(eShotName sn_l) {

		//判定内
		switch (sn_l) {
			case eShotName.eSN000_straight:
				break;
			default:
				break;

		}	
	}


	//ホーミング挙動初期化
	void tempCore01_HomingStraightSet(int initCount_l)
	{
		// Aims only on the tick whose count equals initCount_l (0 in every caller), and
		// al_targetObj must be set on that tick. Later ticks keep that heading rather than
		// tracking the target.
		if (al_createCountNow == initCount_l ) {
			//シューターを向きを取得
			var LookVector2 = Quaternion.LookRotation( al_targetObj.transform.position - this.transform.position  );
			//回転角度を代入すると向いてくれる
			this.transform.rotation  = LookVector2;
			// The bomb arc resets the yaw to al_rotY every tick, so it keeps the aimed yaw.
			al_sc.al_rotY = this.transform.eulerAngles.y;
		}
	}
	//ホーミング直進
	void tempAct01_HomingStraightShot(float speed_l,int initCount_l,int deadCount_l)
	{
		Vector3 vecb;

		//ターゲッティング時
		tempCore01_HomingStraightSet (initCount_l);

		//直進処理
		vecb = this.transform.forward * speed_l;
		vecb = vecb + this.transform.position;
		this.transform.position = vecb;

		//死亡情報
		al_deadCountVal = deadCount_l;
	}

	//タマに散弾入ってんのは処理省くため
	//左右ぶれずに直進する
	void tempAct02_StraightShot(float speed_l,int deadCount_l)
	{
		Vector3 vecb;

		//直進処理
		vecb = this.transform.eulerAngles;
		// Yaw is reset from al_rotY on every tick while pitch and roll are kept, so a change to
		// al_rotY steers the shot from the next step.
		vecb.y = al_sc.al_rotY;
		this.transform.eulerAngles = vecb;

		//直進処理
		vecb = this.transform.forward * speed_l;
		vecb = vecb + this.transform.position;
		this.transform.position = vecb;

		//死亡情報
		al_deadCountVal = deadCount_l;
	}



	//爆弾み付く
	void tempAct03_Bomb(float speed_l,int initCount_l)
	{
		Vector3 vecb;

		//地面設定
		if (this.al_createCountNow == initCount_l) {
			// The launch tick sets an upward speed of 0.5 and stores the current height as ground
			// level. Each tick subtracts 0.025 before moving, so after k ticks the height is 0.5k
			// − 0.0125k(k+1). For a level launch it first drops below ground − 0.1 at k = 40,
			// about 10 units ahead at speed 0.25.
			this.al_AICounterVelocity.y = 0.5f;
			//地面
			this.al_AICounterF01 = this.transform.position.y;
		}
		//重力しょり
		this.al_AICounterVelocity.y -= 0.025f;

		//直進処理
		vecb = this.transform.eulerAngles;
		vecb.y = al_sc.al_rotY;
		this.transform.eulerAngles = vecb;

		//直進処理
		vecb = this.transform.forward * speed_l;
		vecb = vecb + this.transform.position + this.al_AICounterVelocity;
		this.transform.position = vecb;

		//地面に着いたら
		if (this.transform.position.y < al_AICounterF01 - 0.1f) {
			//死亡自体は次の処理で。ずれ始末できないとsetにしとく
			vecb.y = al_AICounterF01;
			this.transform.position = vecb;
			// deadProcess runs right after this in phase1_all, and the count is already past 1. So
			// the shot is destroyed on this same tick, after the explosion shot has been spawned
			// at the landing point.
			al_deadCountVal = 1;

			//爆弾生成
			//自分を引数に渡して生成
			al_sMasterBT.al_sBox.createShotByShot( eShotName.eSN002_grenadeExplode,this);	
			//爆発音
			al_sMasterBT.set_soundCont.playSE(eSeName.eSN_0005_grenadeExplode);
		}else{
			//未着地ならデフォで設定。省くなら除く。
			//死亡情報
			al_deadCountVal = 100;
		}

	}

	//爆発生成
	void tempAct04_Explode(int deadCount_l,float size_l)
	{
		Vector3 vecb;


		//死亡情報
		al_deadCountVal = deadCount_l;



		float hei1 = 0.5f;
		float max_l = hei1 * size_l;


		float nowRate_1 = this.al_createCountNow;
		float maxRate_1 = this.al_deadCountVal;

		maxRate_1 = maxRate_1 / 2.0f;

		// With n the tick count and d the limit, the x and z scale is 0.5·size·n·(n−d)/(d/2)². For
		// shotAct002 (30, 30) it is 0 at tick 0, magnitude 15 at tick 15 and 0 again at tick 30,
		// while y stays 0.5.
		max_l = ((max_l * nowRate_1)
			* (nowRate_1 - maxRate_1 - maxRate_1)) / maxRate_1;
		max_l = max_l / maxRate_1;

		vecb = new Vector3 (max_l, hei1, max_l);
		this.transform.localScale = vecb;
	}


	//
	//各処理を列挙しておく。
	//とりあえず忌名付れば処理かく




	//以下ショット処理==



	//shotAct0000==
	void shotAct000()	
	{
		// Straight shots 000 and 003 to 007 live 50 ticks; 021, 111, 112 and the homing 011 and
		// 012 live 200.
		tempAct02_StraightShot (0.25f,50);
	}

	//shotAct0003==
	void shotAct003()	
	{
		tempAct02_StraightShot (0.5f,50);
	}

	void shotAct004()	
	{
		// Tick 0 follows the launch yaw. On tick 1 al_rotY turns once, +45 here and in 006 and −45
		// in 005 and 007, and every later step follows the new yaw.
		if (this.al_createCountNow == 1) {
			this.al_sc.al_rotY += 45;
		}
		tempAct02_StraightShot (0.25f,50);
	}

	void shotAct005()	
	{
		if (this.al_createCountNow == 1) {
			this.al_sc.al_rotY -= 45;
		}
		tempAct02_StraightShot (0.25f,50);
	}

	void shotAct006()	
	{
		if (this.al_createCountNow == 1) {
			this.al_sc.al_rotY += 45;
		}
		tempAct02_StraightShot (0.5f,50);
	}

	void shotAct007()	
	{
		if (this.al_createCountNow == 1) {
			this.al_sc.al_rotY -= 45;
		}
		tempAct02_StraightShot (0.5f,50);
	}



	//shotAct0001==
	void shotAct001()	
	{
		tempAct03_Bomb(0.25f,0);
	}
	//shotAct0002==
	void shotAct002()	
	{
		tempAct04_Explode(30,30);
	}



	//shotAct0011==
	void shotAct011()	
	{
		tempAct01_HomingStraightShot(0.25f,0,200);
	}
	//shotAct0012==
	void shotAct012()	
	{
		//小さくする
		Vector3 valv = this.transform.localScale;

		valv.x = 1;
		valv.y = 1;
		valv.z = 1;
		this.transform.localScale = valv;
		tempAct01_HomingStraightShot(0.15f,0,200);
	}

	//shotAct0021==
	void shotAct021()	
	{
		tempAct02_StraightShot (0.25f,200);
	}

	//shotAct0031==
	void shotAct031()	
	{
		int cnt1 = 0;
		// Aiming runs before tempAct03_Bomb on tick 0, so the arc starts on the aimed heading,
		// pitch included.
		tempCore01_HomingStraightSet (cnt1);
		tempAct03_Bomb(0.25f,cnt1);
	}

	//shotAct0111==
	void shotAct111()	
	{
		tempAct02_StraightShot (0.5f,200);
	}

	//shotAct0112==
	void shotAct112()	
	{
		//小さくする
		Vector3 valv = this.transform.localScale;

		valv.x = 1;
		valv.y = 1;
		valv.z = 1;
		this.transform.localScale = valv;
		tempAct02_StraightShot (0.5f,200);
	}
}
