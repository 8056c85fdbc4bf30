using UnityEngine;

public class fpsLim60 : MonoBehaviour {
	float lastt = 0;
	float dt = 0;
	// Use this for initialization
	void Start (){
		
	}
	
	// Update is called once per frame
	void Update (){
		dt = Time.realtimeSinceStartup - lastt;
		// Busy-waits until about 16.6 ms have passed since the last frame, capping the rate near
		// 60. A negative gap exits at once instead of spinning.
		while(dt <= 0.0166 && dt >= 0){
			dt = Time.realtimeSinceStartup - lastt;
		}
		lastt = Time.realtimeSinceStartup;
	}
}
