//プレイヤー状態
//singleton
using UnityEngine;
using System.IO;

/// <summary>
/// Per-stage clear flags and settings, kept in memory and written to a binary file under the
/// persistent data path.
/// </summary>
public class playerDat : MonoBehaviour {

	//敵キャラで参照しているので必要...
	public const int stageNumMax = 8;

	/// <summary>
	/// Looked up by name in get_needObject. SaveFile and LoadFile read and write the four
	/// reflectAxisF flags of its al_keyC through it.
	/// </summary>
	public GameObject al_masterBT;
	public masterBT al_sMasterBT;
	public string dataPath;

	/// <summary>
	/// Setting changeF_del makes the next Update flip the kill flag at stnum_del and clear the
	/// request. An index outside 0 to 7 changes nothing.
	/// </summary>
	public bool changeF_del;
	public int stnum_del;
	/// <summary>
	/// These are the kill flags themselves. lookUpdate copies them over sta_killF_look at the start
	/// of every Update, so anything written to the look array does not last.
	/// </summary>
	private bool[] sta_killF_p = new bool[stageNumMax];
	public bool[] sta_killF_look = new bool[stageNumMax];

	public bool fpsDrawF_p;
	public bool p2Valid_p;

	/// <summary>
	/// The next Update handles these requests. It clears each flag before doing the file work, so
	/// one request gives exactly one save or load.
	/// </summary>
	public bool doSave;
	public bool doLoad;

	public bool fileNotFound;

	public bool noDeathF;

	/// <summary>
	/// Called from Awake and again at the start of SaveFile and LoadFile, so the path and the
	/// masterBT reference are fetched again before each file access.
	/// </summary>
	void get_needObject() {
		dataPath = Application.persistentDataPath;
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();
	}

	//汎用初期化
	void Awake () {
		get_needObject ();
	}

	// Use this for initialization
	void Start () {
	}

		
	//初回用
	public void firstInit() {
		//初期状態設定
		setBasicState ();
	}

	//セーブデータ用
	public void firstLoad() {
		// Defaults are set first, so a missing or short file leaves them in place.
		firstInit ();

		LoadFile ();
	}
	   
	//基本データ
	public void restartInit() {
		//キル状態

		for (int i1 = 0; i1 < stageNumMax; i1++) {
			// Clears every stage; index 0 is turned back on just after the loop.
			set_killFlug (i1, false);
		}
		//チュートリアルだけは初期から入れる
		set_killFlug (0,true);
		p2Valid_p = false;

	}

	public void filseSave1() {
		doSave = true;
	}

	//基本状態へ戻す
	public void setBasicState() {
		restartInit ();

		fpsDrawF_p = false;
	}

	//ステージ数取得
	public int get_stageNumMax() {
		return stageNumMax;
	}

	//フレーム更新
	void Update () {
		//参照用の数字更新
		lookUpdate ();

		if (changeF_del) {
			changeF_del = false;

			set_killFlug (stnum_del,!get_killFlug (stnum_del));
		}

		//セーブ書き出し
		if (doSave) {
			doSave = false;

			SaveFile ();
		}
		//セーブ読み込み
		if (doLoad) {
			doLoad = false;
			
			LoadFile ();
		}
	}

	void lookUpdate() {
		//配列データ
		for (int i1 = 0; i1 < stageNumMax; i1++) {
			sta_killF_look [i1] = sta_killF_p [i1];
		}
	}

	/// <summary>
	/// Out-of-range indexes are ignored here, and get_killFlug answers false for them.
	/// </summary>
	public void set_killFlug(int arrayNum_l, bool flug_l) {
		if (arrayNum_l < 0) {
			return;
		}
		if (arrayNum_l >= stageNumMax) {
			return;
		}
		sta_killF_p [arrayNum_l] = flug_l;
	}

	public bool get_killFlug(int arrayNum_l) {
		if (arrayNum_l < 0) {
			return false;
		}
		if (arrayNum_l >= stageNumMax) {
			return false;
		}
		return sta_killF_p[arrayNum_l];
	}

	//キル状態からショットのパワーアップ状態取得
	public int get_ShotLV() {
		int i1,maxx;
		int lv_l = 0;
		//ショットステージ分回す
		maxx = 4;
		// Counts cleared even stages 0, 2, 4 and 6, giving a level from 0 to 4. Right after
		// restartInit only stage 0 is set, so the level is 1.
		for (i1 = 0; i1 < maxx; i1++) {
			//ショットの初期状態と奇数が該当する、クリアフラグが1で一致してたら、レベル上昇
			if (get_killFlug (i1 * 2) == true) {
				lv_l++;
			}
		}

		return lv_l;
	}

	//キル状態からボムのパワーアップ状態取得
	public int get_bombLV() {
		int i1,maxx;
		int lv_l = 0;
		//ショットステージ分回す
		maxx = 4;
		// Same count over the odd stages 1, 3, 5 and 7; right after restartInit it is 0.
		for (i1 = 0; i1 < maxx; i1++) {
			//ショットの初期状態と奇数が該当する、クリアフラグが1で一致してたら、レベル上昇
			if (get_killFlug ((i1 * 2) + 1) == true) {
				lv_l++;
			}
		}

		return lv_l;
	}


	private void SaveFile() {
		get_needObject ();

		int i1;
		FileStream fs = new FileStream (
			dataPath + "/co.dat",
			FileMode.OpenOrCreate,
			FileAccess.ReadWrite);

		//初期化
		BinaryWriter sw = new BinaryWriter(fs);

		// Writes 15 one-byte booleans: the eight kill flags, then fpsDrawF_p, p2Valid_p, noDeathF
		// and the four axis flags. LoadFile must read them in this order.
		for (i1 = 0; i1 < stageNumMax; i1++) {
			sw.Write (get_killFlug (i1));
		}
		sw.Write (fpsDrawF_p);
		sw.Write (p2Valid_p);
		sw.Write (noDeathF);
		sw.Write (al_sMasterBT.al_keyC.reflectAxisF_UD1P);
		sw.Write (al_sMasterBT.al_keyC.reflectAxisF_LR1P);
		sw.Write (al_sMasterBT.al_keyC.reflectAxisF_UD2P);
		sw.Write (al_sMasterBT.al_keyC.reflectAxisF_LR2P);

		fs.Close ();
	}

	private void LoadFile() {
		get_needObject ();

		int i1;

		//ファイルストリーム呼び出し
		FileStream fs;
		try {
			// FileMode.Open throws FileNotFoundException when no file exists. That case sets
			// fileNotFound and returns without changing any value.
			fs = new FileStream (
				dataPath + "/co.dat",
				FileMode.Open,
				FileAccess.ReadWrite);
		} catch (FileNotFoundException ) {
			//ファイルが存在しないなら無視
			fileNotFound = true;
			return;
		}

		//初期化
		BinaryReader sr = new BinaryReader(fs);

		// A file shorter than 15 bytes keeps the defaults for the booleans it lacks.
		try {
			// Each ReadBoolean consumes one byte, in the order SaveFile wrote them.
			for (i1 = 0; i1 < stageNumMax; i1++) {
				set_killFlug (i1,sr.ReadBoolean ());
			}
			fpsDrawF_p = sr.ReadBoolean();
			p2Valid_p = sr.ReadBoolean ();
			noDeathF = sr.ReadBoolean ();
			al_sMasterBT.al_keyC.reflectAxisF_UD1P = sr.ReadBoolean ();
			al_sMasterBT.al_keyC.reflectAxisF_LR1P = sr.ReadBoolean ();
			al_sMasterBT.al_keyC.reflectAxisF_UD2P = sr.ReadBoolean ();
			al_sMasterBT.al_keyC.reflectAxisF_LR2P = sr.ReadBoolean ();
		} catch (EndOfStreamException ) {
		}

		fs.Close ();

	}
}
