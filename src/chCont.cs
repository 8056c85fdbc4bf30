/*
 * Drives a character's AI at an adjustable tick rate. Each frame, Update adds masterBT's time
 * speed to timeCount, and once a whole unit has built up it spends that unit on one step. A step
 * picks the nearer living player as the target, runs the behaviour chosen by chCore's character
 * kind, and then lets chCore move the character and resolve its death. Behaviours write move
 * commands, speed and facing into chCore, ask al_sBox for shots, and keep their state in the
 * shared AI counters, which Awake clears. Objects tagged enemyC also report to masterBT's enemy
 * count every frame.
 */
using UnityEngine;

public class chCont : MonoBehaviour {
	//	alDefine
	private float	timeCount	= 0f;
	public chCore	al_sChCore;
	public GameObject	al_masterBT;
	public masterBT		al_sMasterBT;
	public GameObject	al_targetObj;
	//	setAICounter
	public int		al_AICounter_i01	= 0;
	public int		al_AICounter_i02	= 0;
	public bool		al_AICounter_b01	= false;
	public  Vector3	al_AICounter_velocity	= Vector3.zero;
	public  float	al_timeSpeed			= 1f;

	void firstSet_AICounter(){
		al_AICounter_i01		= 0;
		al_AICounter_i02		= 0;
		al_AICounter_b01		= false;
		al_AICounter_velocity	= Vector3.zero;
	}

	void Awake () {
		al_sChCore		= GetComponent<chCore>();
		al_masterBT		= GameObject.Find("masterBT");
		al_sMasterBT	= al_masterBT.GetComponent<masterBT>();
		firstSet_AICounter();
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Speed is reread every frame, so a change on masterBT takes effect at once. At 0.5,
		// timeCount goes 0, 0.5, 1.0, so a step runs every second frame.
		al_timeSpeed		= al_sMasterBT.set_timeSpeed;
		// Only one unit is spent per frame, so steps run at most once a frame whatever the speed.
		if( timeCount >= 1f ){
			timeCount--;
			phase1_all();
		}
		// This runs every frame, outside the tick, so a forced death requested by a behaviour
		// (chAct041's last state) takes effect even when time speed is zero.
		al_sChCore.do_deathJustMoment();
		timeCount			+= al_timeSpeed;
		forthDeath();
		enemyCountDo2();
	}
	void enemyCountDo2(){
		if( "enemyC" == transform.tag ){
			al_sMasterBT.enemyCountDo();
		}
	}
	void forthDeath(){
		if( eBattlePhase.eBP_ReStart == al_sMasterBT.al_bp &&
			"enemyC" == transform.tag ){
			Destroy( gameObject );
		}
	}

	/// <summary>
	/// Target choice and AI are skipped once chCore reports the character dying or dead, but
	/// topProcess still runs, so gravity and the death effect keep going.
	/// </summary>
	void phase1_all(){
		//	全体の動作
		if( !al_sChCore.cheackDeathA() ){
			getTarget();
			AITop();
		}
		al_sChCore.topProcess();
	}
	/// <summary>
	/// Player 1 is the default target. Player 2 is chosen when it is alive and either closer or
	/// player 1 is dead; if player 2 is dead, player 1 stays the target.
	/// </summary>
	void getTarget(){
		al_targetObj		= al_sMasterBT.set_player1;
		if( !al_sMasterBT.al_p2DeadA ){
			Vector3 v0		= this.transform.position;
			Vector3	v1		= al_sMasterBT.set_player1.transform.position;
			Vector3 v2		= al_sMasterBT.set_player2.transform.position;
			float dist1		= Vector3.Distance( v0,v1 );
			float dist2		= Vector3.Distance( v0,v2 );
			if( dist1 > dist2 ){
				al_targetObj	= al_sMasterBT.set_player2;
			}
			if( al_sMasterBT.al_p1DeadA ){
				al_targetObj	= al_sMasterBT.set_player2;
			}
		}
	}

	/// <summary>
	/// Each kind matches a case in only one of the two switches, so at most one behaviour runs per
	/// step, and a kind with no case does nothing.
	/// </summary>
	void AITop(){
		switch( al_sChCore.set_cn ){
			case eCharaName.eCN011_Zako1:	chAct011();		break;
			case eCharaName.eCN012_Zako2:	chAct012();		break;
			case eCharaName.eCN111_Boss1:	chAct111();		break;
			case eCharaName.eCN112_Boss2:	chAct112();		break;
		}
		switch( al_sChCore.set_cn ){
			case eCharaName.eCN021_Bastor1:			chAct021();		break;
			case eCharaName.eCN031_ShieldBomber1:	chAct031();		break;
			case eCharaName.eCN041_Truck1:			chAct041();		break;
			case eCharaName.eCN051_Commander:		chAct051();		break;
		}
	}
	/// <summary>
	/// Moves along one axis at a time toward the target. When i01 is 1, it picks the axis with the
	/// larger gap (b01 false for x, true for z) and commands a unit step that shrinks that gap. A
	/// choice holds for 49 steps, until i01 reaches 50 and resets to 1. Once the chosen gap is
	/// under 0.1, i01 jumps to 60, the increment makes it 61, and it resets to 1, so a new axis is
	/// picked on the next step.
	/// </summary>
	void tempAct_ZakoA( float speed_l ){
		int		time0		= 50;
		//	仮のAI
		float	posJnX,posJnY;
		posJnX				= this.transform.position.x - al_targetObj.transform.position.x;
		posJnY				= this.transform.position.z - al_targetObj.transform.position.z;
		al_sChCore.set_movSpeed		= speed_l;
		if( al_AICounter_i01 == 1 ){
			al_sChCore.cmd_LR	= 0f;
			al_sChCore.cmd_UD	= 0f;
			if( Mathf.Abs( posJnX ) > Mathf.Abs( posJnY ) ){
				al_AICounter_b01	= false;
				al_sChCore.cmd_LR	= 1f;
				// A positive gap means the target lies at smaller x, so the command turns
				// negative.
				if( posJnX > 0f ){		al_sChCore.cmd_LR	*= -1f;	}
			}else{
				al_AICounter_b01	= true;
				al_sChCore.cmd_UD	= 1f;
				if( posJnY > 0f ){		al_sChCore.cmd_UD	*= -1f;	}
			}
		}
		if( !al_AICounter_b01 ){
			if( Mathf.Abs( posJnX ) < 0.1f ){	al_AICounter_i01	= time0 + 10;	}
		}else{
			if( Mathf.Abs( posJnY ) < 0.1f ){	al_AICounter_i01	= time0 + 10;	}
		}
		al_AICounter_i01++;
		if( al_AICounter_i01 >= time0 ){
			al_AICounter_i01	= 1;
		}
	}

	/// <summary>
	/// Fires in bursts. i02 counts steps, and from 100 on a shot goes out whenever i02 mod count1_l
	/// is 1, until i02 reaches 100 + count2_l and restarts at 0. For chAct011 (40, 80), shots fire
	/// at 121 and 161, and the counter resets at 180.
	/// </summary>
	void tempAct_ZakoB( int count1_l,int count2_l,eShotName esn_l ){
		int		time0		= 100;
		al_AICounter_i02++;
		if( al_AICounter_i02 >= time0 ){
			if( al_AICounter_i02 % count1_l == 1 ){
				al_sMasterBT.al_sBox.createShotByChara( esn_l,this );
			}
			if( al_AICounter_i02 >= time0 + count2_l ){
				al_AICounter_i02	= 0;
			}
		}
	}

	void chAct011(){
		tempAct_ZakoA( 0.07f );
		tempAct_ZakoB( 40,80,eShotName.eSN011_straightHoming );
	}
	void chAct012(){
		tempAct_ZakoA( 0.1f );
		tempAct_ZakoB( 10,40,eShotName.eSN012_straightHoming );
	}
	/// <summary>
	/// Wanders by picking each axis command at random every step. From step 100, it fires every 10
	/// steps (i02 of 101, 111 … 171, eight shots), setting al_yRot from the eight-entry list by i01
	/// before each shot, until i02 reaches 180 and both counters reset.
	/// </summary>
	void chAct021(){
		int		time0		= 100;
		int		rand0		= 0;
		al_sChCore.set_movSpeed	= 0.07f;
		// With int arguments the upper bound is excluded, so rand0 is 0, 1 or 2, each with one
		// third chance.
		rand0				= Random.Range( 0,3 );
		if( rand0 == 0 ){
			al_sChCore.cmd_LR	= 0f;
		}else if( rand0 == 1 ){
			al_sChCore.cmd_LR	= 1f;
		}else{
			al_sChCore.cmd_LR	= -1f;
		}
		rand0				= Random.Range( 0,3 );
		if( rand0 == 0 ){
			al_sChCore.cmd_UD	= 0f;
		}else if( rand0 == 1 ){
			al_sChCore.cmd_UD	= 1f;
		}else{
			al_sChCore.cmd_UD	= -1f;
		}
		al_AICounter_i02++;
		if( al_AICounter_i02 >= time0 ){
			if( al_AICounter_i02 % 10 == 1 ){
				if( al_AICounter_i01 == 0 ){
					al_sChCore.al_yRot	= 180f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 1 ){
					al_sChCore.al_yRot	= 175f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 2 ){
					al_sChCore.al_yRot	= 190f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 3 ){
					al_sChCore.al_yRot	= 195f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 4 ){
					al_sChCore.al_yRot	= 180f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 5 ){
					al_sChCore.al_yRot	= 170f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 6 ){
					al_sChCore.al_yRot	= 175f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 7 ){
					al_sChCore.al_yRot	= 185f;
					al_AICounter_i01++;
				}
				al_sMasterBT.al_sBox.createShotByChara( eShotName.eSN021_straightBaster,this );
			}
			if( al_AICounter_i02 >= time0 + 80 ){
				al_AICounter_i02	= 0;
				al_AICounter_i01	= 0;
			}
		}
		al_sChCore.al_yRot			= 180f;
	}

	/// <summary>
	/// Stands still with rotation locked and uses the same eight-shot cycle and facing list as
	/// chAct021, but fires grenade shots.
	/// </summary>
	void chAct031(){
		int		time0		= 100;
		al_sChCore.set_movSpeed	= 0.07f;
		al_sChCore.cmd_LR		= 0f;
		al_sChCore.cmd_UD		= 0f;
		al_sChCore.cmd_RotLock	= true;
		al_AICounter_i02++;
		if( al_AICounter_i02 >= time0 ){
			if( al_AICounter_i02 % 10 == 1 ){
				if( al_AICounter_i01 == 0 ){
					al_sChCore.al_yRot	= 180f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 1 ){
					al_sChCore.al_yRot	= 175f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 2 ){
					al_sChCore.al_yRot	= 190f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 3 ){
					al_sChCore.al_yRot	= 195f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 4 ){
					al_sChCore.al_yRot	= 180f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 5 ){
					al_sChCore.al_yRot	= 170f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 6 ){
					al_sChCore.al_yRot	= 175f;
					al_AICounter_i01++;
				}else if( al_AICounter_i01 == 7 ){
					al_sChCore.al_yRot	= 185f;
					al_AICounter_i01++;
				}
				al_sMasterBT.al_sBox.createShotByChara( eShotName.eSN031_grenadeHoming,this );
			}
			if( al_AICounter_i02 >= time0 + 80 ){
				al_AICounter_i02	= 0;
				al_AICounter_i01	= 0;
			}
		}
		al_sChCore.al_yRot			= 180f;
	}
	/// <summary>
	/// Makes one pass across the field, with i01 as the state. In state 0 it faces the target along
	/// x and sets noDeathF. In state 1 it drives along x until it has passed the target. In state 2
	/// it stops and fires grenade pairs at i02 of 31, 41 … 191, then moves on after 200. In state 3
	/// it drives back the other way until x passes ±20. In state 4 it sets deathJustMoment.
	/// </summary>
	void chAct041(){
		int		j0					= 0;
		float	posJnX;
		al_sChCore.set_movSpeed	= 0.07f;
		al_sChCore.cmd_UD		= 0f;
		al_sChCore.cmd_RotLock	= true;
		posJnX				= this.transform.position.x - al_targetObj.transform.position.x;
		al_sChCore.set_movSpeed	= 0.25f;
		if( al_AICounter_i01 <= 0 ){
			al_sChCore.noDeathF	= true;
			al_AICounter_i02	= 0;
			// A positive gap means the target is at smaller x, so -90 is the facing that heads
			// toward negative x.
			if( posJnX > 0f ){
				al_sChCore.al_yRot	= -90f;
			}else{
				al_sChCore.al_yRot	= 90f;
			}
			al_AICounter_i01	= 1;
		}else if( al_AICounter_i01 <= 1 ){
			Vector3	v0	= this.transform.position;
			// A ±5 window around -90 is tested rather than equality; every other value, including
			// 90, takes the +x branch.
			if( al_sChCore.al_yRot > -95f &&
				al_sChCore.al_yRot < -85f ){
				v0.x		-= al_sChCore.set_movSpeed;
				this.transform.position	= v0;
				// Passing the target flips the sign of posJnX, which ends the approach.
				if( posJnX < 0f ){
					al_AICounter_i01	= 2;
					al_AICounter_i02	= 0;
				}
			}else{
				v0.x		+= al_sChCore.set_movSpeed;
				this.transform.position	= v0;
				if( posJnX > 0f ){
					al_AICounter_i01	= 2;
					al_AICounter_i02	= 0;
				}
			}
		}else if( al_AICounter_i01 <= 2 ){
			al_sChCore.cmd_LR	= 0f;
			if( al_AICounter_i02 % 10 == 1 &&
				al_AICounter_i02 > 30 ){
				// Two half-turns fire one grenade each way, which then aims at the target. Taking
				// off the full turn leaves al_yRot unchanged for the direction test of state 3.
				for( j0 = 0 ; j0 < 2 ; j0++ ){
					al_sChCore.al_yRot	+= 180f;
					al_sMasterBT.al_sBox.createShotByChara( eShotName.eSN031_grenadeHoming,this );
				}
				al_sChCore.al_yRot	-= 360f;
			}
			if( al_AICounter_i02 > 200 ){
				al_AICounter_i01	= 3;
				al_AICounter_i02	= 0;
			}
		}else if( al_AICounter_i01 <= 3 ){
			Vector3	v0	= this.transform.position;
			if( al_sChCore.al_yRot > -95f &&
				al_sChCore.al_yRot < -85f ){
				v0.x		+= al_sChCore.set_movSpeed;
				this.transform.position	= v0;
				if( this.transform.position.x > 20f ){
					al_AICounter_i01	= 4;
				}
			}else{
				v0.x		-= al_sChCore.set_movSpeed;
				this.transform.position	= v0;
				if( this.transform.position.x < -20f ){
					al_AICounter_i01	= 4;
				}
			}
			// i02 was zeroed on entering state 3, so noDeathF stays on for the first 20 steps of
			// the return run.
			if( al_AICounter_i02 > 20 ){
				al_sChCore.noDeathF	= false;
			}
		}else if( al_AICounter_i01 <= 4 ){
			al_sChCore.noDeathF		= false;
			al_sChCore.deathJustMoment	= true;
		}
		al_AICounter_i02++;
	}

	/// <summary>
	/// Marks itself commander only while x is within ±15.5, so chCore calls fLVUP if it dies there.
	/// It holds still for 400 steps, firing a ring of eight shots 45 degrees apart at i02 of 1, 61,
	/// 121, 181 and 241, with every second ring turned a further 22.5 degrees. After that it moves
	/// toward the target's x and along negative z, and stays in that state.
	/// </summary>
	void chAct051(){
		al_sChCore.commanderF		= true;
		if( this.transform.position.x > 15.5f ||
			this.transform.position.x < -15.5f ){
			al_sChCore.commanderF		= false;
		}
		al_sChCore.set_movSpeed		= 0.07f;
		al_sChCore.cmd_LR			= 0f;
		al_sChCore.cmd_UD			= 0f;
		float	posJnX;
		posJnX						= this.transform.position.x - al_targetObj.transform.position.x;
		if( al_AICounter_i01 <= 0 ){
			al_AICounter_i02		= 0;
			al_AICounter_i01		= 1;
			al_AICounter_b01		= false;
		}else if( al_AICounter_i01 <= 1 ){
			if( al_AICounter_i02 > 400 ){
				al_AICounter_i01	= 2;
				al_AICounter_i02	= 0;
			}
			if( al_AICounter_i02 % 60 == 1 &&
				al_AICounter_i02 < 300 ){
				int j0			= 0;
				if( al_AICounter_b01 ){
					al_sChCore.al_yRot	+= 45f * 0.5f;
				}
				// Eight turns of 45 degrees add up to 360, so al_yRot ends where it started apart
				// from the half-step offset, which is taken off below.
				for( j0 = 0 ; j0 < 8 ; j0++ ){
					al_sChCore.al_yRot	+= 45f;
					al_sMasterBT.al_sBox.createShotByChara( eShotName.eSN111_straight1, this );
				}
				if( al_AICounter_b01 ){
					al_sChCore.al_yRot	-= 45f * 0.5f;
					al_AICounter_b01	=  false;
				}else{
					al_AICounter_b01	=  true;
				}
			}
		}else if( al_AICounter_i01 <= 2 ){
			if( posJnX > 0f ){
				al_sChCore.cmd_LR	= -1f;
			}else{
				al_sChCore.cmd_LR	= 1f;
			}
			al_sChCore.cmd_UD		= -1f;
		}
		al_AICounter_i02++;
	}

	/// <summary>
	/// Loops through three states. State 0 resets the counters. State 1 holds still and fires rings
	/// of eight esn_l shots at i02 of 31, 91 … 271, the first ring offset 22.5 degrees because b01
	/// starts true. After step 400 it moves to state 2, which chases the target on both axes for 16
	/// steps and then returns to state 0.
	/// </summary>
	void tempAct_boss( eShotName esn_l ){
		int		j0					= 0;
		float	posJnX,posJnY;
		al_sChCore.set_movSpeed		= 0.07f;
		al_sChCore.cmd_LR			= 0f;
		al_sChCore.cmd_UD			= 0f;
		posJnX						= this.transform.position.x - al_targetObj.transform.position.x;
		posJnY						= this.transform.position.z - al_targetObj.transform.position.z;
		al_sChCore.set_movSpeed		= 0.25f;
		if( al_AICounter_i01 <= 0 ){
			al_AICounter_i02		= 0;
			al_AICounter_i01		= 1;
			al_AICounter_b01		= true;
		}else if( al_AICounter_i01 <= 1 ){
			if( al_AICounter_i02 > 400 ){
				al_AICounter_i01	= 2;
				al_AICounter_i02	= 0;
			}
			if( al_AICounter_i02 % 60 == 31 &&
				al_AICounter_i02 < 300 ){
				if( al_AICounter_b01 ){
					al_sChCore.al_yRot	+= 45f * 0.5f;
				}
				for( j0 = 0 ; j0 < 8 ; j0++ ){
					al_sChCore.al_yRot	+= 45f;
					al_sMasterBT.al_sBox.createShotByChara( esn_l, this );
				}
				if( al_AICounter_b01 ){
					al_sChCore.al_yRot	-= 45f * 0.5f;
					al_AICounter_b01	=  false;
				}else{
					al_AICounter_b01	=  true;
				}
			}
		}else if( al_AICounter_i01 <= 2 ){
			if( posJnX > 0f ){
				al_sChCore.cmd_LR	= -1f;
			}else{
				al_sChCore.cmd_LR	= 1f;
			}
			if( posJnY > 0f ){
				al_sChCore.cmd_UD	= -1f;
			}else{
				al_sChCore.cmd_UD	= 1f;
			}
			if( al_AICounter_i02 > 15 ){
				al_AICounter_i01	= 0;
			}
		}
		al_AICounter_i02++;
	}

	void chAct111(){
		tempAct_boss( eShotName.eSN111_straight1 );
	}
	void chAct112(){
		tempAct_boss( eShotName.eSN112_straight2 );
	}
}
