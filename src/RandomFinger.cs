using UnityEngine;

public class RandomFinger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Push() {
		
	}
}
