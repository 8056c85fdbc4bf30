/*
 * Wraps one AudioSource and, for looping tracks, loops it from a sample position. When the
 * component starts, get_loopTimeSampling picks the loop points from ebn_g. Each frame Update
 * rewinds to loopStart_sampling once the playhead passes the sum of the two points. stopBGM keeps
 * the position so that playBGM_Midst can resume from there.
 */
using UnityEngine;

//サンプリングレートが44.1khz
//基本の特殊wavファイル設定
//loop点最後（秒とサンプリング角見て）256951/1812595
//loop点先頭（秒とサンプリング角見て）1288510/1815437

public class soundCore : MonoBehaviour
{
	public AudioSource as_l;
	public eBgmName ebn_g;
	public int nowTime_sampling;
	public int loopStart_sampling;
	public int loopEnd_sampling;
	public int keepTime_sampling;
	public bool loopF;

	void Start()
	{
		get_loopTimeSampling();
	}


	//名前からループポイント取得
	void get_loopTimeSampling() {
		switch (ebn_g) {
		//無音
		case eBgmName.eBN0000_noBgm:
			loopF = false;
			break;

		case eBgmName.eBN0001_kaisen:
			//差分で保存
			//256951
			//1812595

			loopStart_sampling = 256951;
			loopEnd_sampling = 1812595;
			loopF = true;
			break;

		case eBgmName.eBN0002_senkou:
			//差分で保存
			//1288510
			//1815437

			loopStart_sampling = 1288510;
			loopEnd_sampling = 1815437;
			loopF = true;
			break;

		case eBgmName.eBN0003_win:
			loopF = false;
			break;

		case eBgmName.eBN0004_sabakuwoiku:

			loopStart_sampling = 887628;
			loopEnd_sampling = 3089419;
			loopF = true;
			break;


		case eBgmName.eBN0005_ouun:

			loopStart_sampling = 362736;
			loopEnd_sampling = 1694088;
			loopF = true;
			break;

		default:
			loopF = false;
			break;
		}
	}


	void Update()
	{
		if (ebn_g == eBgmName.eBN0000_noBgm || loopF == false) {
			return;
		}


		//現在位置から見る場合
		//定期mp3.timeSamples

		//２つ目の波線と被ったら１つ目に戻す
		//１秒50万飛ぶわけじゃないので、前の判定でループさせるならピンポイント数値を狙うのはナンセンス

		nowTime_sampling = as_l.timeSamples;
		// loopEnd_sampling counts past loopStart_sampling. For eBN0001_kaisen the jump comes after
		// sample 2069546 (256951 + 1812595) and lands on 256951. Because the check runs once per
		// frame, playback goes a little past the mark first.
		if (nowTime_sampling > loopEnd_sampling + loopStart_sampling) {
			as_l.timeSamples =  loopStart_sampling;
		}
	}


	//再生機能からイントロ付き再生
	public void playBGM_Intro() {
		//再生して
		as_l.Play ();

		//0から再生
		as_l.timeSamples = 0;
	}

	//再生機能からループ部再生
	public void playBGM_Midst() {
		as_l.Play ();

		as_l.timeSamples = keepTime_sampling;
	}

	//再生位置を保存して停止
	public void stopBGM() {
		keepTime_sampling = as_l.timeSamples;
		as_l.Stop ();
	}

	//再生し終わったか見る
	public bool get_isPlaying() {
		return as_l.isPlaying;
	}

}
