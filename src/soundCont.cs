/*
 * Plays background music and sound effects through soundCore components set in the inspector. A
 * BGM switch goes through playBGM_temp1. It ignores the track already current; otherwise it stops
 * the current core, which remembers its position, and takes the core for the new name.
 * playBGM_Intro then starts that core from zero and playBGM_Midst from its remembered position.
 * Update turns the doPlay flags into calls using ebn_g and esn_g.
 */
using UnityEngine;

public class soundCont : MonoBehaviour {

	public soundCore bgm_score0001;
	public soundCore bgm_score0002;
	public soundCore bgm_score0003;
	public soundCore bgm_score0004;
	public soundCore bgm_score0005;

	public soundCore se_score0001;
	public soundCore se_score0002;
	public soundCore se_score0003;
	public soundCore se_score0004;
	public soundCore se_score0005;
	public soundCore se_score0006;

	public eBgmName nowPlayBgmName;
	public soundCore nowPlay_sCore;


	public bool doPlayIntroF;
	public bool doPlayMidstF;

	//SE
	public bool doPlaySe;
	public eBgmName ebn_g = eBgmName.eBN0001_kaisen;
	public int doSeCountNow;
	public int doSeCountMax = 10;
	public eSeName esn_g = eSeName.eSN_0001_hidan;



	// Use this for initialization
	void Start () {
		//最初の初期値
		nowPlay_sCore = bgm_score0001;
	}
	
	// Update is called once per frame
	void Update () {
		//bgm
		if (doPlayIntroF == true) {
			playBGM_Intro ( ebn_g );
			doPlayIntroF = false;
		}
		if (doPlayMidstF == true) {
			playBGM_Midst ( ebn_g );
			doPlayMidstF = false;
		}

		//SE
		if (doPlaySe == true) {
			//カウントアップ
			doSeCountNow++;
			//一回目に再生
			if (doSeCountNow == 1) {
				// With doSeCountMax 10 the count runs 1 to 11 and then resets to 0. While doPlaySe
				// stays set, the effect plays once every 11 frames.
				playSE (esn_g);
			}
			//一定間隔にてリセット
			if ( doSeCountNow > doSeCountMax ) {
				doSeCountNow = 0;
			}
		}

	}


	//再生し終わったか見る
	public bool get_isPlaying() {
		return nowPlay_sCore.get_isPlaying ();
	}



	//取得した情報からロード
	//ifで纏める前に戻す
	bool playBGM_temp1(eBgmName ebn_l) {
		//同じ曲なら飛ばす
		if (ebn_l == nowPlayBgmName) {
			// Repeating a request for the current track neither restarts nor repositions it.
			return false; 
		}

		//止める
		nowPlay_sCore.stopBGM ();

		//既存情報を潰しまくって初期化
		nowPlayBgmName = ebn_l;
		nowPlay_sCore = get_bgm_soundCore (ebn_l);

		return true;
	}



	//イントロ付き再生
	public void playBGM_Intro(eBgmName ebn_l) {
		//曲更新してコアも取得
		if ( playBGM_temp1 (ebn_l) == true ) {
			//イントロ付き再生
			nowPlay_sCore.playBGM_Intro ();
		} 
	}

	//ループ部から再生
	public void playBGM_Midst(eBgmName ebn_l) {
		//曲更新してコアも取得
		if ( playBGM_temp1 (ebn_l) == true ) {
			//ループ部から再生
			nowPlay_sCore.playBGM_Midst ();
		} 
	}


	soundCore get_bgm_soundCore(eBgmName ebn_l) {

		//初期化。異常値入った時はここ呼ぶ
		switch (ebn_l) {
		case eBgmName.eBN0001_kaisen:
			return bgm_score0001;

		case eBgmName.eBN0002_senkou:
			return bgm_score0002;

		case eBgmName.eBN0003_win:
			return bgm_score0003;

		case eBgmName.eBN0004_sabakuwoiku:
			return bgm_score0004;
		case eBgmName.eBN0005_ouun:
			return bgm_score0005;
		default:
			// Names without a case, eBN0000_noBgm included, fall back to bgm_score0001.
			return bgm_score0001;
		}
	}
		
	//SE
	soundCore get_se_soundCore(eSeName esn_l) {

		//初期化。異常値入った時はここ呼ぶ
		switch (esn_l) {
			case eSeName.eSN_0001_hidan:
				return se_score0001;
			case eSeName.eSN_0002_kettei:
				return se_score0002;
			case eSeName.eSN_0003_happouPlayer:
				return se_score0003;
			case eSeName.eSN_0004_grenadeThrough:
				return se_score0004;
			case eSeName.eSN_0005_grenadeExplode:
				return se_score0005;
			case eSeName.eSN_0006_kasol:
				return se_score0006;
		default:
			return se_score0001;
		}
	}


	/// <summary>
	/// Effects reuse playBGM_Intro, so each call restarts that effect's AudioSource from sample 0
	/// and cuts off a play still running.
	/// </summary>
	public void playSE(eSeName esn_l) {
		soundCore sc_l;
		sc_l = get_se_soundCore (esn_l);
		//頭から再生
		sc_l.playBGM_Intro ();
	}
}
