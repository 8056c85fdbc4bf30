/*
 * Drives the game through the battle phases held in al_bp. Each Update snapshots the enemy count,
 * runs the current phase's handler, moves the camera, reloads levels from playerDat and sets
 * set_timeSpeed from al_stopFlug. Phase handlers step through sub-states in al_reStartCountNow1
 * and count frames in al_reStartCountNow2, both zeroed by phaseChange, and often wait on the fade
 * in al_seBox.blackControll before advancing. The usual path is Ready, ReStart, Battle, StClear,
 * then ReStart again or Ending, with Title reached from RTMPlay or Ending.
 */
using UnityEngine;

public class masterBT : MonoBehaviour
{
	public keyController al_keyC;
	public chBox al_cBox;
	public shBox al_sBox;
	public scEffBox al_seBox;
	public playerDat al_sPlayerDat;
	public soundCont set_soundCont;

	public float set_timeSpeed = 1.0f;

	public eBattlePhase al_bp;
	public int al_reStartCountNow1 = 0;
	public int al_reStartCountNow2 = 0;	
	public bool al_stopFlug;
	public bool al_camStopFlug;

	int enemyNumCount_g = 0;
	public int enemyNum_mem;
	public bool bossAllGeneratedF = false;

	public bool nowBossModeF = false;
	public bool nowBossBgmPlaying = false;


	private bool nowPose = false;


	/// <summary>
	/// Resolves sibling components and both players' chCont/chCore before any Start runs;
	/// set_player1 and set_player2 must already be assigned.
	/// </summary>
	void Awake ()
	{
		al_keyC = GetComponent<keyController> ();
		al_cBox = GetComponent<chBox> ();
		al_sBox = GetComponent<shBox> ();
		al_seBox = GetComponent<scEffBox> ();
		al_sPlayerDat = GetComponent<playerDat> ();

		pr_sCconP1 = set_player1.GetComponent<chCont> ();
		pr_sCconP2 = set_player2.GetComponent<chCont> ();
		pr_sCcP1 = set_player1.GetComponent<chCore> ();
		pr_sCcP2 = set_player2.GetComponent<chCore> ();

		al_p1DeadA=false;
		al_p2DeadA=false;
		al_p1DeadB=false;
		al_p2DeadB=false;

		setFirstRestartPos ();


		nowPose = false;
		bomb_oldLV=-1;
		readyDrawF = false;

		clearEff1 = 0;


	}

	void Start ()
	{
		// Data must be loaded before stateUpdata copies levels from it.
		al_sPlayerDat.firstLoad ();
		stateUpdata ();
	}

	public bool get_nowPose(){
		return nowPose;
	}
	public int stageNum=1;

	//ボム保持数
	public int bombStock = 10;
	/// <summary>
	/// -1 never matches a level, so the next bombStockFull refills.
	/// </summary>
	private int bomb_oldLV = -1;

	public int shotLV=0;
	public int bombLV=0;

	public bool p2Valid_p = false;



	/// <summary>
	/// Takes 2P out by giving it negative HP and a large death counter and hiding its model;
	/// setting both dead flags lets the all-dead check depend on 1P alone.
	/// </summary>
	void kill_2P(){
		pr_sCconP2.al_sChCore.al_nowHp = -1;
		pr_sCconP2.al_sChCore.deathEffectCountNow = 10000;
		pr_sCconP2.al_sChCore.modelValidChange(false);
		al_p2DeadA = true;
		al_p2DeadB = true;
	}



	void restartParam ()
	{
		al_p1DeadA=false;
		al_p2DeadA=false;
		al_p1DeadB=false;
		al_p2DeadB=false;

		pr_sCcP1.restartParam();
		pr_sCcP2.restartParam();
		// Only 1P is moved to the restart position.
		pr_sCcP1.transform.position = al_reStartPos;
		al_camStopFlug = false;
		set_camTarget.transform.position = new Vector3(0,0,-10.6f);


		bossAllGeneratedF = false;
		nowBossModeF = false;
		nowBossBgmPlaying = false;

		nowPose = false;
		// Forces bombStockFull to refill even when the level is unchanged.
		bomb_oldLV = -1;
		bombStockFull ();



		// Reapplied on every restart because restartParam above revives 2P.
		if (p2Valid_p == false) {
			kill_2P();
		}

	}


	//敵数カウント
	public void enemyCountDo ()
	{		
		enemyNumCount_g++;
	}

	/// <summary>
	/// Called first in Update, so enemyNum_mem holds the enemyCountDo calls made since the previous
	/// frame's snapshot, and the tally is then cleared for the next frame.
	/// </summary>
	void enemyCountUpdate ()
	{
		enemyNum_mem = enemyNumCount_g;
		enemyNumCount_g = 0;
	}


	public GameObject set_camTarget;
	public float set_camPosZ = 5;

	//プレイヤー設定
	public GameObject set_player1;
	public GameObject set_player2;
	public chCont pr_sCconP1;
	public chCont pr_sCconP2;
	public chCore pr_sCcP1;
	public chCore pr_sCcP2;

	//プレイヤー死亡チェック
	public bool al_p1DeadB;
	public bool al_p2DeadB;
	public bool al_p1DeadA;
	public bool al_p2DeadA;

	public Vector3 al_reStartPos;

	void Update ()
	{
		enemyCountUpdate ();
		switch (al_bp) {
		case eBattlePhase.eBP_Ready:
			firstSetUp ();
			break;
		case eBattlePhase.eBP_DebugPlay:
			al_seBox.noTimeColorChange (false);
			phaseChange (eBattlePhase.eBP_Battle);

			break;
		case eBattlePhase.eBP_Battle:
			battleProcess_all ();
			break;
		case eBattlePhase.eBP_ReStart:
			reStartProcess_all ();
			break;
		case eBattlePhase.eBP_StClear:
			stClearProcess_all ();
			break;
		case eBattlePhase.eBP_Title:
			titleProcess_all ();
			break;
		case eBattlePhase.eBP_RTMPlay:
			rtmPlayProcess_all ();
			break;
		case eBattlePhase.eBP_Ending:
			endingProcess_all ();
			break;
		}

		// Camera, levels and pause run after the phase handler, so a change of al_stopFlug reaches
		// set_timeSpeed in the same frame.
		camProcess ();

		stateUpdata ();
		stopProcess ();

		if (al_keyC.get_ButtonDown (eKeyName.ESQ)) {
			Application.Quit ();
		}
	}

	void camProcess ()
	{
		
		if (al_camStopFlug == false) {
			float setDis = -set_camPosZ;
			Vector3 camPosNow;
			camPosNow = set_camTarget.transform.position;
			// Moves the target forward only when 1P gets more than set_camPosZ ahead in z, keeping
			// that distance, and never moves it back. E.g. with set_camPosZ 5, target z -10.6 and
			// player z -4, -6.6 < -5, so the target z becomes -9.
			if (camPosNow.z - pr_sCcP1.transform.position.z < setDis) {
				camPosNow.z = pr_sCcP1.transform.position.z + setDis;
				set_camTarget.transform.position = camPosNow;
			}
		}
	}




	void stopProcess ()
	{
		if (al_stopFlug) {
			set_timeSpeed = 0;
		} else {
			set_timeSpeed = 1;
		}
	}


	
	void doShot ()
	{
		// Spread shots are aimed by rewriting 1P's al_yRot before each createShotByChara call,
		// relative to the facing saved here.
		float setRot = pr_sCconP1.al_sChCore.al_yRot; 
		float rotVal = 22.5f;
		float rotVal2 = rotVal * 2;
		float rotVal3 = rotVal * 3;

		set_soundCont.playSE (eSeName.eSN_0003_happouPlayer);
	



		if (shotLV == 0) {
			al_sBox.createShotByChara (eShotName.eSN000_straight, pr_sCconP1);
		} else if (shotLV == 1) {
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal;
		} else if (shotLV == 2) {
			//オリジナル
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal;
			// Three shots: straight, then offsets of -22.5 and +22.5.
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
		} else if (shotLV == 3) {
			//オリジナル
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);

			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal2;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal2;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);

		} else {
			//オリジナル
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);

			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal2;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal2;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);

			pr_sCconP1.al_sChCore.al_yRot = setRot - rotVal3;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
			pr_sCconP1.al_sChCore.al_yRot = setRot + rotVal3;
			al_sBox.createShotByChara (eShotName.eSN003_straight2, pr_sCconP1);
		}


		// Restores the saved facing so firing leaves the player's rotation unchanged.
		pr_sCconP1.al_sChCore.al_yRot = setRot;
	}
	
	void battleProcess_all ()
	{
		if (al_p1DeadA == false) {
			pr_sCcP1.cmd_LR = al_keyC.get_AxisStay (eAxisName.LR_1P);
			pr_sCcP1.cmd_UD = al_keyC.get_AxisStay (eAxisName.UD_1P);

			if (al_keyC.get_ButtonDown (eKeyName.Y_1P)) {
				doShot ();
			}
			//爆弾
			if (al_keyC.get_ButtonDown (eKeyName.B_1P)) {
				if( bombStock > 0 ){
					bombStock--;
					al_sBox.createShotByChara (eShotName.eSN001_grenade, pr_sCconP1);
				}
				// With the 10000 stock of the top bomb level, this tops the count back up after
				// each bomb.
				if( bombStock > 1000 ){
					bombStock = 10000;
				}
			}
			
			//ポーズ
			if (al_keyC.get_ButtonDown (eKeyName.St_1P)) {
				//ポーズのノンストック制御準備-実際のポーズ処理は別で行う
				doPoseProcess1 ();
			}
		}

		if (al_p2DeadA == false) {
			pr_sCcP2.cmd_LR = al_keyC.get_AxisStay (eAxisName.LR_2P);
			pr_sCcP2.cmd_UD = al_keyC.get_AxisStay (eAxisName.UD_2P);
		}
		
		//死亡時
		if (al_p1DeadB && al_p2DeadB) {
			al_reStartCountNow1++;
			if (al_reStartCountNow1 > 100) {
				al_seBox.blackControll.set_On ();
				if (al_seBox.blackControll.cheackEnd ()) {
					phaseChange (eBattlePhase.eBP_ReStart);
				}
			}
		} else {//生きた時はリセット
			al_reStartCountNow1 = 0;
		}

		stageClearCheack ();
		bossProcess ();

		noDeathCheack ();
	}

	void noDeathCheack(){
		pr_sCcP1.noDeathF = al_sPlayerDat.noDeathF;
	}


	void doPoseProcess1 ()
	{		
		// Toggles pause; set_timeSpeed follows al_stopFlug in stopProcess at the end of the same
		// Update.
		if (nowPose) {
			nowPose = false;
			al_stopFlug = false;//ポーズ解除
		} else {
			nowPose = true;
			al_stopFlug = true;//ポーズ開始
		}
	}
	
	/// <summary>
	/// Ready freezes time and goes straight to ReStart.
	/// </summary>
	void firstSetUp ()
	{
		al_seBox.noTimeColorChange (true);
		al_stopFlug = true;
		al_reStartCountNow1 = 0;
		phaseChange (eBattlePhase.eBP_ReStart);
	}

	void rtmPlayProcess_all ()
	{
		al_seBox.noTimeColorChange (true);
		al_stopFlug = true;
		al_reStartCountNow1 = 0;
		phaseChange (eBattlePhase.eBP_Title);
	}

	private bool titleDrawF = false;
	public bool get_titleDrawF(){
		return titleDrawF;
	}

	private bool keySetDrawF = false;
	public bool get_keySetDrawF(){
		return keySetDrawF;
	}

	public const int kasol_titleMax = 5;
	public int kasol_titleNow = 0;

	void titleProcess_all ()
	{
		
		float kasolVal = 0;	


		// Sub-states: 0 starts the music and shows the title, 1 waits for the fade-in, 2 is the
		// menu, 3 is key setting, and 100 fades out to Ready.
		if (al_reStartCountNow1 == 0) {
			// The title shows stage 2's set; choosing Start sets it to 0 before the fade out.
			stageNum = 2;
			set_soundCont.playBGM_Intro (eBgmName.eBN0004_sabakuwoiku);			

			
			al_reStartCountNow1 = 1;
			al_stopFlug = true;
			titleDrawF = true;

		} else if (al_reStartCountNow1 == 1) {
			al_seBox.blackControll.set_Off ();
			if (al_seBox.blackControll.cheackEnd ()) {
				al_reStartCountNow1 = 2;
				al_reStartCountNow2 = 0;
			}
		} else if (al_reStartCountNow1 == 2) {
			kasolVal = al_keyC.get_AxisStayDiscrete_TypeA (eAxisName.UD_1P);
			// Up (positive) moves to the previous item, and with the 30/10 repeat, holding keeps
			// stepping.
			if (kasolVal > 0.5) {
				kasol_titleNow--;
				set_soundCont.playSE (eSeName.eSN_0006_kasol);
			}
			if (kasolVal < -0.5) {
				kasol_titleNow++;
				set_soundCont.playSE (eSeName.eSN_0006_kasol);
			}
			if (al_keyC.get_ButtonDown (eKeyName.Y_1P)) {
				set_soundCont.playSE (eSeName.eSN_0002_kettei);
				// Items: 0 starts from stage 0, 1 toggles the FPS display and saves, 2 calls
				// restartInit and saves, 3 opens key setting, and 4 quits.
				switch (kasol_titleNow) {
				case 0:
					stageNum = 0;
					al_reStartCountNow1 = 100;
					break;
				case 1:
					al_sPlayerDat.fpsDrawF_p = !al_sPlayerDat.fpsDrawF_p;
					al_sPlayerDat.filseSave1 ();
					break;
				case 2:
					al_sPlayerDat.restartInit();
					al_sPlayerDat.filseSave1 ();
					break;
				case 3:					
					al_reStartCountNow1 = 3;
					keySetDrawF = true;
					break;
				case 4:
					Application.Quit ();
					break;
				}
			}
		} else if (al_reStartCountNow1 == 3) {
			if (al_keyC.get_ButtonDown (eKeyName.Y_1P)) {
				// Holding a direction while pressing Y toggles that axis's reflection, and both
				// axes can flip on one press.
				kasolVal = al_keyC.get_AxisStay (eAxisName.UD_1P);
				if(Mathf.Abs(kasolVal) > 0.5f){
					al_keyC.reflectAxisF_UD1P = !al_keyC.reflectAxisF_UD1P;
					set_soundCont.playSE (eSeName.eSN_0002_kettei);
				}
				kasolVal = al_keyC.get_AxisStay (eAxisName.LR_1P);
				if(Mathf.Abs(kasolVal) > 0.5f){
					al_keyC.reflectAxisF_LR1P = !al_keyC.reflectAxisF_LR1P;
					set_soundCont.playSE (eSeName.eSN_0002_kettei);
				}
			}
			if (al_keyC.get_ButtonDown (eKeyName.B_1P)) {
				set_soundCont.playSE (eSeName.eSN_0002_kettei);
				
				al_reStartCountNow1 = 2;
				keySetDrawF = false;
				al_sPlayerDat.doSave = true;
			}
		} else if (al_reStartCountNow1 == 100) {
			al_seBox.blackControll.set_On ();
			if (al_seBox.blackControll.cheackEnd ()) {
				phaseChange (eBattlePhase.eBP_Ready);
				titleDrawF = false;
			}
		}


		// Wraps the cursor, e.g. -1 becomes 4 and 5 becomes 0.
		if (kasol_titleNow < 0) {
			kasol_titleNow = kasol_titleMax - 1;
		}
		if (kasol_titleNow >= kasol_titleMax) {
			kasol_titleNow = 0;
		}
	}


	public int clearEff1 = 0;
	public bool endingDrawF = false;
	public bool get_endingDrawF(){
		return endingDrawF;
	}
	void endingProcess_all ()
	{
		
		endingDrawF = true;
		// Entered at 0, which falls to the else branch: 31 frames pass, then 1 starts the music, 2
		// waits for Y, and 100 fades out to Title.
		if (al_reStartCountNow1 == 1) {
			set_soundCont.playBGM_Intro (eBgmName.eBN0005_ouun);	
			al_reStartCountNow1 = 2;
		}else if(al_reStartCountNow1 == 2){
			if (al_keyC.get_ButtonDown (eKeyName.Y_1P)) {
				al_reStartCountNow1 = 100;
				al_reStartCountNow2 = 0;
			}
		}else if (al_reStartCountNow1 == 100) {
			al_seBox.blackControll.set_On ();
			if (al_seBox.blackControll.cheackEnd ()) {
				phaseChange (eBattlePhase.eBP_Title);
				endingDrawF = false;
			}
		} else {

			
			al_reStartCountNow2++;
			if (al_reStartCountNow2 > 30 ) {
				al_reStartCountNow1 = 1;
			}
		}
	}
	void reStartProcess_all ()
	{
		// restartParam runs on every frame of the fade-in until it ends. Then the start music
		// plays, and 1 shows the ready display for 100 frames before Battle.
		if (al_reStartCountNow1 == 0) {
			restartParam ();		
			al_stopFlug = true;
			al_seBox.blackControll.set_Off ();
			if (al_seBox.blackControll.cheackEnd ()) {
				al_reStartCountNow1 = 1;
				al_reStartCountNow2 = 0;
				set_soundCont.playBGM_Intro (eBgmName.eBN0002_senkou);				
			}
		} else if (al_reStartCountNow1 == 1) {
			al_reStartCountNow2++;
			readyDrawF=true;
			if (al_reStartCountNow2 == 100) {
				phaseChange (eBattlePhase.eBP_Battle);
				al_stopFlug = false;
				readyDrawF=false;
			}
		}
	}

	public bool readyDrawF = false;
	public bool get_readyDrawF(){
		return readyDrawF;
	}

	public void phaseChange (eBattlePhase ebp_l)
	{
		al_bp = ebp_l;
		al_reStartCountNow1 = 0;
		al_reStartCountNow2 = 0;	
		// Every phase change also saves player data.
		al_sPlayerDat.filseSave1 ();
	}

	void stageClearCheack ()
	{
		// Uses the previous frame's enemy count, so a clear needs a frame with no enemyCountDo
		// call once bossAllGeneratedF is set.
		if (enemyNum_mem == 0 && bossAllGeneratedF) {
			phaseChange (eBattlePhase.eBP_StClear);
		}
	}
	


	void bossProcess ()
	{
		// Boss mode locks the camera and starts its music once, guarded by nowBossBgmPlaying.
		if (nowBossModeF == false) {
			al_camStopFlug = false;
		} else {
			al_camStopFlug = true;
		}
		if (nowBossModeF && nowBossBgmPlaying == false) {
			set_soundCont.playBGM_Intro (eBgmName.eBN0001_kaisen);
			nowBossBgmPlaying = true;
		}
	}


	//ステージクリア時処理
	void stClearProcess_all ()
	{
		// Entered at 0, which plays the win music and moves to 1. State 1 freezes time and fades
		// to black, and state 2 waits for more than 200 frames and until the sound stops.
		if (al_reStartCountNow1 == 1) {
			al_stopFlug = true;		

			al_seBox.blackControll.set_On ();
			if (al_seBox.blackControll.cheackEnd ()) {
				al_reStartCountNow1 = 2;
				al_reStartCountNow2 = 0;
			}
		} else if (al_reStartCountNow1 == 2) {
			al_reStartCountNow2++;
			clearEff1 = 1;			
			if (al_reStartCountNow2 > 200 && set_soundCont.get_isPlaying () == false) {
				// stageNum is tested before it is incremented: starting from the title's 0, the
				// first clear restarts at stage 1 and the next clear goes to Ending.
				if (stageNum >= 1) {
					phaseChange (eBattlePhase.eBP_Ending);
				}else{
					phaseChange (eBattlePhase.eBP_ReStart);
				}
				clearEff1 = 0;
				stageNum++;
				setFirstRestartPos ();
			}
		} else {
			set_soundCont.playBGM_Intro (eBgmName.eBN0003_win);
			al_reStartCountNow1 = 1;
		}
	}

	public void setFirstRestartPos(){
		// The fixed restart point is (0, 0, -7).
		al_reStartPos = Vector3.zero;
		al_reStartPos.z = -7;
	}
	/// <summary>
	/// Marks the current stage's kill at index stageNum, then re-reads levels so shot and bomb
	/// power apply at once.
	/// </summary>
	public void fLVUP(){
		al_sPlayerDat.set_killFlug (stageNum, true);
		stateUpdata ();
	}


	/// <summary>
	/// Runs at Start and after every Update, so bomb stock refills through it only when bombLV
	/// changes.
	/// </summary>
	public void stateUpdata(){
		shotLV = al_sPlayerDat.get_ShotLV();
		bombLV = al_sPlayerDat.get_bombLV();
		bombStockFull ();
		p2Valid_p = al_sPlayerDat.p2Valid_p;
	}

	
	void bombStockFull(){
		// Refills only on a level change or after bomb_oldLV is reset to -1, so ordinary calls
		// keep the current stock.
		if (bomb_oldLV == bombLV) {
			return;
		}
		bomb_oldLV = bombLV;
		switch (bombLV) {
		case 0:
			bombStock = 3;
			break;
		case 1:
			bombStock = 5;
			break;
		case 2:
			bombStock = 7;
			break;
		case 3:
			bombStock = 10;
			break;
		default:
			// Any level other than 0 to 3 gets 10000, which the battle loop keeps topped up.
			bombStock = 10000;
			break;
		}
	}


	
}
