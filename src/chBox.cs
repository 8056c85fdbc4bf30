/*
 * Spawns characters: createCharaByGen takes a character kind and a position, looks up the matching
 * prefab field, instantiates a copy at that position and turns it to 180 degrees on the y axis.
 */
using UnityEngine;

public class chBox : MonoBehaviour {
	//	alDefine
	public GameObject	ch011;
	public GameObject	ch012;
	public GameObject	ch021;
	public GameObject	ch031;
	public GameObject	ch041;
	public GameObject	ch051;
	public GameObject	ch111;
	public GameObject	ch112;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void createCharaByGen( eCharaName cn_l,Vector3 pos_l ){
		Vector3	rot0	= Vector3.zero;
		rot0.y			= 180f;
		GameObject	obj0	= Instantiate( getCharaFromChBox( cn_l ) );
		obj0.transform.position	= pos_l;
		obj0.transform.eulerAngles	= rot0;
	}

	/// <summary>
	/// The two switches cover the listed kinds between them; any kind that neither switch lists
	/// falls back to ch011, so a prefab is still returned.
	/// </summary>
	GameObject getCharaFromChBox( eCharaName cn_l ){
		switch( cn_l ){
			case eCharaName.eCN011_Zako1:	return ch011;
			case eCharaName.eCN012_Zako2:	return ch012;
			case eCharaName.eCN111_Boss1:	return ch111;
			case eCharaName.eCN112_Boss2:	return ch112;
		}
		switch( cn_l ){
			case eCharaName.eCN021_Bastor1:			return ch021;
			case eCharaName.eCN031_ShieldBomber1:	return ch031;
			case eCharaName.eCN041_Truck1:			return ch041;
			case eCharaName.eCN051_Commander:		return ch051;
		}
		return ch011;
	}
}
