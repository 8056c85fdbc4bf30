using UnityEngine;
using UnityEngine.UI;

public class bombCount : MonoBehaviour {
	//	alDefine
	public GameObject		al_masterBT;
	public masterBT			al_sMasterBT;
	public Text				btnText;

	// Use this for initialization
	void Start () {
		al_masterBT		= GameObject.Find("masterBT");
		al_sMasterBT	= al_masterBT.GetComponent<masterBT>();
		btnText			= GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () {
		// Stock above 5000 is displayed as unlimited; any value up to 5000 is printed as the
		// number.
		if( al_sMasterBT.bombStock > 5000 ){
			btnText.text	= "B:∞";
		}else{
			btnText.text	= "B:" + al_sMasterBT.bombStock;
		}
	}
}
