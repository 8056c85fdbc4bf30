/*
 * Holds a character's health, move commands and death state, and moves it through a
 * CharacterController. chCont calls topProcess once per AI step: the commands set a fixed-speed
 * velocity, gravity is added, the body moves and turns to face its motion unless rotation is
 * locked, and then death is handled and the damage cooldown counts down. Trigger contacts apply
 * damage according to tag and side, and deaths set masterBT's player-dead flags. restartParam
 * returns the character to its starting values.
 */
using UnityEngine;

public class chCore : MonoBehaviour {
	//	setParam
	public eCharaName	set_cn;

	//	goParam
	public bool			noDeathF;
	public float		set_movSpeed	= 0.1f;		//move
	public float		cmd_UD;
	public float		cmd_LR;
	public bool			cmd_RotLock		= false;
	public int			al_nowHp		= 10;		//hp
	public int			set_maxHp		= 10;
	private UnityEngine.CharacterController		p_cCon;
	private Vector3		velocity_now;
	public ePlayerCon	epc;
	public GameObject	al_model;
	public GameObject	al_system;
	public GameObject	al_masterBT;
	public masterBT		al_sMasterBT;
	public bool			deathJustMoment	= false;
	public float		al_yRot;
	public bool			commanderF		= false;
	public int			deathEffectCountNow		= -1;	//deathAnim
	public int			noDamageCountNaw;		//no damage count param
	public int			noDamageCountMax		= 100;
	public bool			anim_dush;		//animParam
	public bool			anim_death;
	public Vector3		diff;
	private float		gravity		= 0.1f;

	public void animReset(){
		anim_dush		= false;
		anim_death		= false;
	}

	void Awake () {
		p_cCon				= GetComponent<CharacterController>();
		al_model			= transform.FindChild("chModel").gameObject;
		al_system			= transform.FindChild("system").gameObject;
		al_masterBT			= GameObject.Find("masterBT");
		al_sMasterBT		= al_masterBT.GetComponent<masterBT>();
		al_nowHp			= set_maxHp;
		al_yRot				= this.transform.eulerAngles.y;
		velocity_now		= Vector3.zero;
	}
	// Use this for initialization
	void Start () {
		firstCoreSetUp();
	}

	void firstCoreSetUp(){
		// Start runs after Awake, so these values replace the hp that Awake copied. Bosses get 10
		// hp and a 100-step cooldown after each hit; every other kind dies from a single hit.
		switch( set_cn ){
			case eCharaName.eCN111_Boss1:
			case eCharaName.eCN112_Boss2:	noDamageCountMax	= 100;
											al_nowHp			= 10;
											set_maxHp			= 10;
											break;
			default:						noDamageCountMax	= 0;
											al_nowHp			= 1;
											set_maxHp			= 1;
											break;
		}
	}
	// Update is called once per frame
	void Update () {
	}
	public void topProcess(){
		phase1_all();
		keepRigidBody();
	}
	public void restartParam(){
		//paramParam
		al_nowHp				= set_maxHp;
		deathEffectCountNow		= -1;
		//goParam
		cmdNutral();
		modelValidChange( true );
		commanderF				= false;
		if( "playerC" == transform.tag ){
			rotChangeDo( 0f );
		}else{
			rotChangeDo( 180f );
		}
		deathJustMoment			= false;
		noDamageCountNaw		= 0;
		firstCoreSetUp();
	}
	void keepRigidBody(){
		Rigidbody	rb0			= GetComponent<Rigidbody>();
		if( rb0.IsSleeping() ){	rb0.WakeUp();	}
	}
	public void rotChangeDo( float rot_l ){
		Vector3		v3_l		= this.transform.eulerAngles;
		v3_l.y					= rot_l;
		this.transform.eulerAngles	= v3_l;
	}
	void phase1_all(){
		// While the death effect runs, commands are cleared so the character stops.
		if( 0 < deathEffectCountNow ){
			cmdNutral();
		}
		phase1_pri();
		Vector3		v3_l		= velocity_now;
		// Gravity is taken off a copy and velocity_now.y is never written, so the body drops by a
		// constant 0.1 each step instead of speeding up.
		v3_l.y					-= gravity;
		p_cCon.Move( v3_l );
		if( cmd_RotLock ){
			rotChangeDo( al_yRot );
		}else if( velocity_now.magnitude > 0.01f ){
			Quaternion q0		= Quaternion.LookRotation( velocity_now );
			transform.rotation	= q0;
			al_yRot				= transform.eulerAngles.y;
		}
		phase1_post();
		countDownProcess();
	}
	void phase1_pri(){
		movProcessA( cmd_LR,ref velocity_now.x,set_movSpeed );
		movProcessA( cmd_UD,ref velocity_now.z,set_movSpeed );
	}
	void movProcessA( float cmd_l,ref float vel_l,float speed_l ){
		// Commands are cut off at ±0.5, and speed is not scaled by the command's size.
		if( cmd_l < -0.5f ){
			vel_l		= -speed_l;
			anim_dush	= true;
		}else if( cmd_l > 0.5f ){
			vel_l		= speed_l;
			anim_dush	= true;
		}else{
			vel_l		= 0f;
		}
	}
	void phase1_post(){
		deathProcess();
	}
	public void cmdNutral(){
		cmd_LR		= 0f;
		cmd_UD		= 0f;
		cmd_RotLock	= false;
	}
	void OnTriggerEnter( Collider other ){
		trigProcess( other );
	}
	void OnTriggerStay( Collider other ){
		trigProcess( other );
	}
	void trigProcess( Collider other ){
		// Later checks override earlier ones, so deadLineCh kills whatever the character's tag.
		int		enter_mode		= 0;	//	1:huttobi	2:bousi
		if( cheackDeathA() ){	return;	}
		GameObject	other_go		= other.gameObject;
		if( transform.tag == "playerC" ){
			if( other_go.tag == "enemyC" ){
				chCore c_cor		= other_go.GetComponent<chCore>();
				// An enemy's body hurts a player only while that enemy still has hp.
				if( 0 < c_cor.al_nowHp ){
					enter_mode		= 1;
				}
			}
			if( other_go.tag == "enemyC_sys" ){
				enter_mode			= 1;
			}
			if( other_go.tag == "enemySh" ){
				enter_mode			= 1;
			}
		}else if( transform.tag == "enemyC" ){
			if( other_go.tag == "playerSh" ){
				enter_mode		= 1;
			}
			if( other_go.tag == "deadLineEC" ){
				enter_mode		= 2;
			}
		}
		if( other_go.tag == "deadLineCh" ){
			enter_mode			= 2;
		}
		if( enter_mode == 1 ){
			// OnTriggerStay repeats this while the contact lasts, so only the cooldown limits
			// repeat hits; with noDamageCountMax 0, every trigger call costs one hp.
			if( noDamageCountNaw == 0 ){
				al_sMasterBT.set_soundCont.playSE( eSeName.eSN_0001_hidan );
				al_nowHp--;
				noDamageCountNaw		= noDamageCountMax;
			}
		}else if( enter_mode == 2 ){
			al_nowHp		= -100;
		}
	}
	void countDownProcess(){
		if( 0 < noDamageCountNaw ){	noDamageCountNaw--;	}
	}
	public void do_deathJustMoment(){
		if( deathJustMoment ){
			// Large negative hp and a count already past 30 make deathProcess finish in this same
			// call, unless noDeathF is set, which restores hp.
			al_nowHp			= -10000;
			deathEffectCountNow	= 10000;
			deathProcess();
		}
	}
	void deathProcess(){
		int		time0			= 30;
		// While noDeathF is set, hp is refilled to 100 on every call, so nothing can kill the
		// character.
		if( noDeathF ){
			al_nowHp		= 100;
		}
		if( al_nowHp <= 0 ){
			anim_death	= true;
			//	LVUP
			if( commanderF ){
				al_sMasterBT.fLVUP();
			}
			//	パラメーターリセット
			cmdNutral();
			// The count starts at 0 on the first dying step. The model hides at 1, 11, 21 and
			// shows at 6, 16, 26, so it blinks until the count passes 30.
			deathEffectCountNow++;
			if( epc == ePlayerCon.ePC_1P ){
				al_sMasterBT.al_p1DeadA		= true;
			}
			if( epc == ePlayerCon.ePC_2P ){
				al_sMasterBT.al_p2DeadA		= true;
			}
			if( deathEffectCountNow % 10 == 1 ){
				//	消える
				modelValidChange( false );
			}else if( deathEffectCountNow % 10 == 6 ){
				//	出る
				modelValidChange( true );
			}
			//	消え去る
			if( time0 < deathEffectCountNow ){
				// Players stay in the scene, hidden, and raise their DeadB flag; ePC_CE characters
				// are destroyed.
				if( epc == ePlayerCon.ePC_1P ){
					modelValidChange( false );
					al_sMasterBT.al_p1DeadB		= true;
				}
				if( epc == ePlayerCon.ePC_2P ){
					modelValidChange( false );
					al_sMasterBT.al_p2DeadB		= true;
				}
				if( epc == ePlayerCon.ePC_CE ){
					Destroy( gameObject );
				}
			}
		}else{
			// A living character keeps the count at -1, which cheackDeathA reads as alive.
			deathEffectCountNow		= -1;
		}
	}
	/// <summary>
	/// Reports dead once the death effect has begun or hp is 0 or lower.
	/// </summary>
	public bool cheackDeathA(){
		if( deathEffectCountNow < 0 &&
			0 < al_nowHp ){
			return false;
		}
		return true;
	}
	public void modelValidChange( bool OnFlug ){
		gameobjectValidChange( al_model,OnFlug );
	}
	void systemValidChange( bool OnFlug ){
		gameobjectValidChange( al_system,OnFlug );
	}
	void gameobjectValidChange( GameObject gb_l,bool OnFlug ){
		if( OnFlug ){
			if( !gb_l.activeSelf ){
				gb_l.SetActive( true );
			}
		}else{
			if( gb_l.activeSelf ){
				gb_l.SetActive( false );
			}
		}
	}
}
