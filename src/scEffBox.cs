/*
 * Shows a black image whose alpha is a scEffControll fade value between 0 and 1. Update applies
 * the current value and then steps it, while noTimeColorChange jumps straight to the end state.
 */
using UnityEngine;
using UnityEngine.UI;

public class scEffBox : MonoBehaviour
{
	public Image blackImage;
	public Color blackColor;

	//スクリーン継承
	public scEffControll blackControll = new scEffControll();


	void Awake() {
		blackColor = new Color (0, 0, 0,1);
	}

	void Start()
	{
		// The jump clamps at 1, so the screen starts fully black.
		noTimeColorChange (true);
	}

	void Update()
	{
		//色替え
		blackColor = new Color (0, 0, 0, blackControll.getVal());

		//色替え状態更新
		blackControll.upDateProcess ();

		//色を代入
		blackImage.color = blackColor;

	}


	//直球色替え
	public void noTimeColorChange(bool do_On_l) {
		if (do_On_l == true) {
			blackControll.set_On ();
		} else {
			blackControll.set_Off ();
		}

		//画像更新
		blackControll.quickChange ();

		//色替え
		blackColor = new Color (0, 0, 0, blackControll.getVal());

		//色を代入
		blackImage.color = blackColor;
	}

}
