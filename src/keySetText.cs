/*
 * Shows key-setting text only while masterBT reports key setting. Item number 2 keeps its original
 * text, and the others show an arrow for the 1P direction currently held.
 */
using UnityEngine;
using UnityEngine.UI;//追加

//キー設定テキストの表示をオンオフする
public class keySetText : MonoBehaviour
{
	//	その他
	public GameObject al_masterBT;
	public masterBT al_sMasterBT;


	public Text btnText;

	public int number = 0;

	string fonText;

	// Use this for initialization
	void Start ()
	{
		//	その他
		al_masterBT = GameObject.Find ("masterBT");
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//	テキスト表示データ
		btnText = GetComponent<Text> ();

		// Saved once at Start, because Update overwrites btnText.text.
		fonText = btnText.text;
	}
	
	// Update is called once per frame
	void Update ()
	{
		//キー設定中ならば表示（番号2は元のテキスト、それ以外は入力方向）、それ以外は非表示
		if (al_sMasterBT.get_keySetDrawF ()) {			
			if(number == 2){
			btnText.text = fonText;
			}else{
				btnText.text = getStrText();
			}
		}else{
			btnText.text = string.Empty;			
		}		
	}
	/// <summary>
	/// A horizontal arrow overrides a vertical one, holding both beyond ±0.5 shows "X", and nothing
	/// held gives an empty string.
	/// </summary>
	private string getStrText(){
		float setVal = 0;
		bool udFlug = false;
		bool lrFlug = false;		
		string setStr = string.Empty;
		setVal = al_sMasterBT.al_keyC.get_AxisStay (eAxisName.UD_1P);

		if (setVal < -0.5) {
			setStr = "↓";
			udFlug = true;
		} else if (setVal > 0.5f) {
			setStr = "↑";
			udFlug = true;
		}
		setVal = al_sMasterBT.al_keyC.get_AxisStay (eAxisName.LR_1P);
		if (setVal < -0.5) {
			setStr = "←";
			lrFlug = true;
		} else if (setVal > 0.5f) {
			setStr = "→";
			lrFlug = true;
		}

		if (lrFlug) {
			if(udFlug){
				setStr = "X";
			}
		}

		return setStr;
	}
}
