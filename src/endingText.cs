using UnityEngine;
using UnityEngine.UI;

public class endingText : MonoBehaviour {
	//	alDefine
	public GameObject	al_masterBT;
	public masterBT		al_sMasterBT;
	public Text			btnText;
	private string		fonTex;

	// Use this for initialization
	void Start () {
		al_masterBT		= GameObject.Find("masterBT");
		al_sMasterBT	= al_masterBT.GetComponent<masterBT>();
		btnText			= GetComponent<Text>();
		// The text set in the editor is kept and shown only while ending drawing is enabled;
		// otherwise the label is cleared.
		fonTex			= btnText.text;
	}

	// Update is called once per frame
	void Update () {
		if( al_sMasterBT.get_endingDrawF() ){
			btnText.text	= fonTex;
		}else{
			btnText.text	= string.Empty;
		}
	}
}
