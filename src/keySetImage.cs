using UnityEngine;
using UnityEngine.UI;//追加

//キー設定画像の設定をオンオフする
public class keySetImage : MonoBehaviour
{
	//	その他
	public GameObject al_masterBT;
	public masterBT al_sMasterBT;


	public Image btnImage;

	// Use this for initialization
	void Start ()
	{
		//	その他
		al_masterBT = GameObject.Find ("masterBT");
		// Needs an object named "masterBT" in the scene, or Start throws.
		al_sMasterBT = al_masterBT.GetComponent<masterBT> ();

		//	画像表示データ
		btnImage = GetComponent<Image> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		//キー設定中ならば表示、それ以外は非表示
		if (al_sMasterBT.get_keySetDrawF ()) {			
			btnImage.enabled = true;
		}else{
			btnImage.enabled = false;
		}		

	}
}
