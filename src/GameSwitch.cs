using UnityEngine;

public class GameSwitch : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( Input.GetKeyDown("1") ) {
			Application.LoadLevel(1);
		} else if ( Input.GetKeyDown("2") ) {
			Application.LoadLevel(2);
		} else if ( Input.GetKeyDown("3") ) {
			Application.LoadLevel(3);
		}
		
		// GetKey, not GetKeyDown, so scene 0 is requested on every frame Escape is held.
		if ( Input.GetKey(KeyCode.Escape ) ) {
			Application.LoadLevel(0);
		}
		
	}
}
