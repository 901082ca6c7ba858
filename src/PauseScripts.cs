using UnityEngine;

public class PauseScripts : MonoBehaviour {
	
    int pushcount=0; 
    float[] pushtime = new float[500];
	public static bool menuflag;

	// Use this for initialization
	void Start () {
		menuflag = false;
	}
	
	// Update is called once per frame
	void Update() {

		if (Input.GetButtonDown("Fire1")&&(!menuflag)) {
		pushcount++;
		// The array holds 500 entries and is used round, so press 500 goes back to slot 0.
		pushtime[pushcount % pushtime.Length] = Time.time;
		// Four presses within 4 seconds freeze the game by setting timeScale to 0.
		if ( pushcount > 3 &&(!menuflag)&& (pushtime[pushcount % pushtime.Length] - pushtime[(pushcount-3) % pushtime.Length]  < 4) ) {
			Time.timeScale = 0;
		}
		}
	}
}
