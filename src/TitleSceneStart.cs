using UnityEngine;

public class TitleSceneStart : MonoBehaviour {
	public static string gamestarttime;
	public static bool GameStartFlag;
	// Use this for initialization
	void Start () {
		// The timestamp is taken once per run, so returning to the title keeps writing to the same
		// log file.
		if ( ! GameStartFlag ) {
		gamestarttime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
		GameStartFlag = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnApplicationQuit() {
		GameStartFlag = false;
	}
}
