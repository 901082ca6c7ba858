/*
 * Spawns target rings one at a time and holds the shared state of the timing game. Start resets
 * the counters, creates the first ring and, when logging is on, writes a log header. Update waits
 * one second after a ring is gone with a passing score, then speeds up the rings by 0.005 and
 * spawns another. Once the run has ended, it instead shows the final count and reloads the scene
 * on Fire1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class TargetCreateScript : MonoBehaviour {

	private GameObject _lineGameObject;
	private LineRenderer _lineRenderer;
	public static float CirclesPos = 5.0f;
	public static float _lineMoveVal =0.05f;
	private float timer;
	private float setTime = 1.0f;
	public static int TatsujinCount;
	public static float PosScore;
	private Text totalCountText;
	public static bool endFlag;

	// Use this for initialization
	void Start () {
	endFlag = false;
    TatsujinCount = 0;
    _lineMoveVal =0.03f;
    timer = setTime;
    totalCountText = GameObject.Find("TotalCountText").GetComponent<Text>();
	CreateTarget();
	if ( titlescript.Log ) {
			var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
		    outfile.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd,HH:mm:ss") + "\nDate,SceneName,Time,SceneTime,Count,lineMoveVal,Score,linePos");
		    outfile.Flush();
		    outfile.Close();
			}
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's == null also matches a destroyed object, so this waits until the current ring
		// has been destroyed.
		if ( _lineGameObject == null && (60 <= PosScore)) {
			timer -= Time.deltaTime;	//1秒に1ずつ減らす
		} else if ( _lineGameObject == null && (60 > PosScore) && endFlag  ) {
		totalCountText.text =  "最終クリア回数:" + TatsujinCount;
		if ( Input.GetButtonDown("Fire1") ) {
			Application.LoadLevel(Application.loadedLevel);
		}	
		}
		if( timer < 0.0f ){
			_lineMoveVal += 0.005f;
			CreateTarget();
			timer = setTime; 
		}

	}

    private void CreateTarget()
    {
        var targetObj = Object.Instantiate(Resources.Load("Prefabs/CircleLineRenderer")) as GameObject;

        targetObj.transform.parent = this.transform;
        _lineGameObject = targetObj;
        _lineRenderer = _lineGameObject.GetComponent<LineRenderer>();
        _lineRenderer.SetVertexCount(47);
        
        // The ring is drawn at CirclesPos with radius 0.45; 47 points at 8-degree steps reach 368
        // degrees, closing the ring.
        for(int i = 0; i < 47; i++)
        	_lineRenderer.SetPosition(i, new Vector3(0.45f*Mathf.Sin((8*i)*Mathf.Deg2Rad) + CirclesPos , 0.45f*Mathf.Cos((8*i)*Mathf.Deg2Rad) , -0.2f) );
    }
}
