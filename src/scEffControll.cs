using UnityEngine;
using UnityEngine.UI;

public class scEffControll {
	//検出用
	private bool onTryFulg;
	/// <summary>
	/// Kept within 0 to 1 by the clamping in upDateProcess.
	/// </summary>
	private float count; //セーフとして1以上、-0未満にならないように

	//変化速度
	private float couSpeed = 0.1f;


	//白くしていく
	public void set_On() {
		onTryFulg = true;
	}
	//黒くしていく
	public void set_Off() {
		onTryFulg = false;
	}
	//完了判定
	public bool cheackEnd() {
		//onならtrue判定
		if (onTryFulg == true) {
			// The 0.01 margins allow for float error from repeated 0.1 steps.
			if (count >= 0.99f) {
				return true;
			}
		} else {
			//offなら0判定
			if (count <= 0.01f) {
				return true;
			}
		}

		//でなければfalse判定
		return false;
	}

	//一気に操作する時用
	public void quickChange() {
		//退避
		float ccf_l;

		ccf_l = couSpeed;
		//凄い速くして
		couSpeed = 10;
		//強引に更新して
		upDateProcess();
		//継続して更新するように戻す
		couSpeed = ccf_l;
	}

	//値を渡す
	public float getVal() {
		return count;
	}

	//状態更新
	public void upDateProcess() {
		//onの処理
		if (onTryFulg == true) {
			//早くしていくで
			count = count + couSpeed;
			//オーバーした分調整
			if (count > 1) {
				count = 1;
			}
		} else {
			//遅くしていくで
			count = count - couSpeed;
			//オーバーした分調整
			if (count < -0) {
				count = -0;
			}
		}
	}
}
