/*
 * Shows a frame rate in the attached Text, recounted every half second from the frames counted in
 * Update, and blanks the text on every frame while pd.fpsDrawF_p is false.
 */
using UnityEngine;
using UnityEngine.UI ;//←追加

public class fpsCount : MonoBehaviour {
	const float fpsMeasurePeriod = 0.5f;
	const string display = "FPS:{0}";
	public playerDat pd;
	
	private int m_FpsAccumulator;
	private float m_FpsNextPeriod;
	private int m_CurrentFps;
	private Text m_Text;
	
	// Use this for initialization
	void Start () {
		m_FpsNextPeriod = Time.realtimeSinceStartup + fpsMeasurePeriod;
		m_Text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		m_FpsAccumulator++;
		if( Time.realtimeSinceStartup > m_FpsNextPeriod ) {
			// Frames counted in one window divided by the window length, e.g. 30 frames in 0.5 s
			// gives 60.
			m_CurrentFps = (int)( m_FpsAccumulator/fpsMeasurePeriod );
			m_FpsAccumulator = 0;
			m_FpsNextPeriod += fpsMeasurePeriod;
			m_Text.text = string.Format( display, m_CurrentFps );
		}

		if (pd.fpsDrawF_p == false) {
			m_Text.text = string.Empty;			
		}
	}
}
