/*
 * Reads the 1P vertical and horizontal axes each frame into per-axis hold counters, and the public
 * queries derive press, hold, release and repeat events from them. Buttons map enum names to Input
 * button strings. process_Axis must run in Update before any query that frame, because the getters
 * only read the counter, except get_AxisStayDiscreteCore, which also rewinds it. Reflection flags
 * invert the returned values, not the counters.
 */
using UnityEngine;

public class keyController : MonoBehaviour
{
	public int debug_udDown;
	public float debug_udStay;
	public int debug_udUp;

	public int debug_lrDown;
	public float debug_lrStay;
	public int debug_lrUp;
	public int debug_lrDiscrete;


	public bool reflectAxisF_UD1P=false;
	public bool reflectAxisF_LR1P=false;
	public bool reflectAxisF_UD2P=false;
	public bool reflectAxisF_LR2P=false;



	/// <summary>
	/// Per-axis state: axisVal is the last raw reading; puttingCountNow is 1 on the press frame,
	/// counts up while held, and is -100 on the release frame.
	/// </summary>
	class cAxisParam
	{
		public float axisVal = 0;
		public int puttingCountNow = 0;
	}

	cAxisParam cap_UD_1P = new cAxisParam();
	cAxisParam cap_LR_1P = new cAxisParam();

	cAxisParam cap_UD_2P = new cAxisParam();
	cAxisParam cap_LR_2P = new cAxisParam();

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		process_Axis (eAxisName.UD_1P);
		process_Axis (eAxisName.LR_1P);



		debug_cheack ();
	}

	void debug_cheack ()
	{
		if (get_AxisDown (eAxisName.UD_1P) != 0) {
			debug_udDown++;
		}
		debug_udStay = get_AxisStay (eAxisName.UD_1P);
		if (get_AxisUp (eAxisName.UD_1P) == true) {
			debug_udUp++;
		}
		
		if (get_AxisDown (eAxisName.LR_1P) != 0) {
			debug_lrDown++;
		}
		debug_lrStay = get_AxisStay (eAxisName.LR_1P);
		if (get_AxisUp (eAxisName.LR_1P) == true) {
			debug_lrUp++;
		}
		if( get_AxisStayDiscreteCore(eAxisName.LR_1P,30,10) != 0 ){
			debug_lrDiscrete++;
		}
	}

	string getString_keyName (eKeyName ekn)
	{
		// Key names not listed in the switch fall back to this string.
		string retStr = "Fire1";
		switch (ekn) {
		case eKeyName.Y_1P:
			retStr = "ButtonA";
			break;
		case eKeyName.B_1P:
			retStr = "ButtonB";
			break;
		case eKeyName.A_1P:
			retStr = "ButtonA";
			break;
		case eKeyName.L_1P:
			retStr = "ButtonA";
			break;
		case eKeyName.R_1P:
			retStr = "ButtonA";
			break;
		case eKeyName.St_1P:
			retStr = "Start";
			break;
		case eKeyName.ESQ:
			retStr = "ESQ";
			break;
		}
		return retStr;
	}

	string getString_axisName (eAxisName ean)
	{
		string retStr = "Vertical";
		switch (ean) {
		case eAxisName.UD_1P:
			retStr = "Vertical";
			break;
		case eAxisName.LR_1P:
			retStr = "Horizontal";
			break;
		}
		return retStr;
	}

	public bool get_ButtonDown (eKeyName ekn)
	{
		string keyStr = getString_keyName (ekn);		
		return Input.GetButtonDown (keyStr);
	}

	public bool get_ButtonStay (eKeyName ekn)
	{
		string keyStr = getString_keyName (ekn);		
		return Input.GetButton (keyStr);
	}

	public bool get_ButtonUp (eKeyName ekn)
	{
		string keyStr = getString_keyName (ekn);		
		return Input.GetButtonUp (keyStr);

	}

	/// <summary>
	/// Unlisted axis names share the 1P horizontal state.
	/// </summary>
	cAxisParam getAxisParam (eAxisName ean_l)
	{
		switch (ean_l) {
		case eAxisName.UD_1P:
			return cap_UD_1P;
		case eAxisName.LR_1P:
			return cap_LR_1P;
		case eAxisName.UD_2P:
			return cap_UD_2P;
		case eAxisName.LR_2P:
			return cap_LR_2P;
		default:
			return cap_LR_1P;
		}
	}

	bool get_reflectionAxisFlug(eAxisName ean_l){
		switch (ean_l) {
		case eAxisName.UD_1P:
			return reflectAxisF_UD1P;
		case eAxisName.LR_1P:
			return reflectAxisF_LR1P;
		case eAxisName.UD_2P:
			return reflectAxisF_UD2P;
		case eAxisName.LR_2P:
			return reflectAxisF_LR2P;
		default:
			return reflectAxisF_UD1P;
		}
	}


	/// <summary>
	/// The stored raw value, negated when that axis's reflection flag is on, e.g. an up reading of
	/// 1 becomes -1.
	/// </summary>
	float get_AxisVal_withReflectAxis(eAxisName ean_l)
	{
		float retFloat;
		cAxisParam cap_l = getAxisParam(ean_l);
		retFloat = cap_l.axisVal;
		if(get_reflectionAxisFlug(ean_l)){
			retFloat = retFloat  * -1;
		}
		return retFloat;
	}

	void process_Axis (eAxisName ean_l)
	{
		int puttingMax = 9999;

		cAxisParam cap_l = getAxisParam (ean_l);
		string axisName = getString_axisName (ean_l);
		// Raw reading, without Unity's input smoothing.
		float axisVal_inp = Input.GetAxisRaw (axisName);

		cap_l.axisVal = axisVal_inp;

		// Release sets -100 for exactly one frame, so get_AxisUp fires once. The next idle frame
		// brings it back to 0, and a press on the next frame counts from 1.
		if (Mathf.Abs (axisVal_inp) < 0.1f) {
			if (cap_l.puttingCountNow > 0) {
				cap_l.puttingCountNow = -100;
			} else {
				cap_l.puttingCountNow = 0;
			}
		} else {
			// Max also covers a re-press on the frame right after a release, turning -100 into 1
			// rather than -99.
			cap_l.puttingCountNow = Mathf.Max (cap_l.puttingCountNow, 0) + 1;
		}

		if (cap_l.puttingCountNow > puttingMax) {
			cap_l.puttingCountNow = puttingMax;
		}
	}


	//押した瞬間に動作する関数
	public float get_AxisDown (eAxisName ean_l)
	{
		cAxisParam cap_l = getAxisParam (ean_l);
		// Nonzero only on the first held frame.
		if (1 == cap_l.puttingCountNow) {
			return get_AxisVal_withReflectAxis (ean_l);
		}
		return 0f;
	}


	//動作している間動作する関数
	public float get_AxisStay (eAxisName ean_l)
	{
		cAxisParam cap_l = getAxisParam (ean_l);
		if (0 < cap_l.puttingCountNow) {
			return get_AxisVal_withReflectAxis (ean_l);
		} 

		return 0; 
	}


	//指定した回数ごとに動作する関数
	float get_AxisStayDiscreteCore (eAxisName ean_l, int discrete1st,int discrete2nd)
	{
		float retVal = 0f;
		cAxisParam cap_l = getAxisParam (ean_l);
		if (1 == cap_l.puttingCountNow) {
			retVal = get_AxisVal_withReflectAxis (ean_l);
		} else if (discrete1st == cap_l.puttingCountNow) {
			retVal = get_AxisVal_withReflectAxis (ean_l);
		}

		if (discrete1st + discrete2nd < cap_l.puttingCountNow) {
			cap_l.puttingCountNow = discrete1st - 1;
		}


		return retVal;
	}




	//離したとき１回だけ動作する関数
	public bool get_AxisUp (eAxisName ean)
	{
		cAxisParam cap_l = getAxisParam (ean);
		// Only the -100 set on the release frame satisfies this.
		if (-1 >= cap_l.puttingCountNow) {

			return true;
		} 

		return false; 
	}

	//指定した回数ごとに動作する関数
	public float get_AxisStayDiscrete_TypeA (eAxisName ean)
	{
		// Fixed 30/10 repeat profile, used by the title menu cursor.
		return get_AxisStayDiscreteCore ( ean ,30,10);
	}
}
