/*
 * Turns the parent chCore's animation flags into an Animator integer each frame. Death wins over
 * dashing, idle is the default, and the flags are cleared after reading, so chCore has to set them
 * again.
 */
using UnityEngine;

public class chModel : MonoBehaviour {
	//	alDefine
	public GameObject	al_masterBT;
	public masterBT		al_sMasterBT;
	public chCore		ccor_parent;
	public Animator animC_p;
	public eAnimCondition1 nextAnim;
	public eAnimCondition1 temp_animConditionVal;

	// Use this for initialization
	void Start () {
		al_masterBT		= GameObject.Find("masterBT");
		al_sMasterBT	= al_masterBT.GetComponent<masterBT>();
		animC_p		= GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		animDeside();
		animUpdateDo();
	}
	void animDeside(){
		if( ccor_parent.anim_death ){
			nextAnim	= eAnimCondition1.eAC1_03_Death;
		}else if( ccor_parent.anim_dush ){
			nextAnim	= eAnimCondition1.eAC1_02_Dush;
		}else{
			nextAnim	= eAnimCondition1.eAC1_01_Idole;
		}
		ccor_parent.animReset();
	}
	void animUpdateDo(){
		// The parameter holds the new state only on the frame it changes and is 0 otherwise.
		if( nextAnim != temp_animConditionVal ){
			temp_animConditionVal	= nextAnim;
			animC_p.SetInteger( "anim_ConditionVal",(int)nextAnim );
		}else{
			animC_p.SetInteger( "anim_ConditionVal",0 );
		}
	}
}
