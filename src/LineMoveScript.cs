/*
 * Drives one target ring in the press-timing game. Each frame it redraws a small ring shifted left
 * by the distance travelled. A Fire1 press while that distance is between 5 and 9 scores the hit
 * against the player circle, updates the counters in TargetCreateScript and destroys the ring.
 * Passing 9 without a press scores 0 instead. TargetCreateScript then reads PosScore and endFlag
 * to spawn the next ring or end the game.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class LineMoveScript : MonoBehaviour {

	private LineRenderer _lineRenderer;
	private float _linePos;
	private Text scoreText;
	private float TargetPos;
	private GameObject Player;
	private Text totalCountText;

	float tatsujinScore(float line) {
		return Mathf.Abs(TargetPos - line) * 50.0f;
	}

    void Start()
    {
    	TargetPos = PlayerCircle.playerPos + TargetCreateScript.CirclesPos;
        _lineRenderer = GetComponent<LineRenderer>();
        _lineRenderer.SetVertexCount(47);
        _linePos = 0.0f;
		scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
    	Player = GameObject.Find("PlayerCircle");
		totalCountText = GameObject.Find("TotalCountText").GetComponent<Text>();
    }
    
    void Update()
    {
		for(int i = 0; i < 47; i++)
    	_lineRenderer.SetPosition(i, new Vector3(0.45f*Mathf.Sin((8*i)*Mathf.Deg2Rad) - _linePos + TargetCreateScript.CirclesPos, 0.45f*Mathf.Cos((8*i)*Mathf.Deg2Rad) , -0.2f) );
        _linePos += TargetCreateScript._lineMoveVal;

        if ( (_linePos > 5 ) && ( _linePos < 9 ) && (Input.GetButtonDown("Fire1") ))
        {

        	TargetCreateScript.PosScore = 100-tatsujinScore(_linePos);
			scoreText.text = TargetCreateScript.PosScore.ToString("f0");
			Player.GetComponent<AudioSource>().Play();
			// Only scores above 60, meaning within 0.8 of the target, count as a clear; exactly 60
			// or less ends the run.
			if ( 60 < TargetCreateScript.PosScore ) {
               TargetCreateScript.TatsujinCount ++;
			} else {
				TargetCreateScript.endFlag = true;
			}
			totalCountText.text =  "クリア回数:" + TargetCreateScript.TatsujinCount;
			// Destroy takes effect after this frame, so Log below still runs with the current
			// values.
			Destroy( gameObject );

        	if ( titlescript.Log ) {
				Log();
			}
        }
        
        // Passing the window without a press scores 0 and also ends the game.
        if(_linePos > 9.0f)
        {
			TargetCreateScript.PosScore = 0;
			Destroy( gameObject );
			TargetCreateScript.endFlag = true;
        }
    }
    
    void Log() {
	    var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
		
	    outfile.Write(System.DateTime.Now.ToString("MM/dd HH:mm:ss.fff"));
	    outfile.Write(",");
	    outfile.Write(Application.loadedLevelName);
	    outfile.Write(",");
	    outfile.Write(Time.time.ToString("f3"));
	    outfile.Write(",");
	    outfile.Write(Time.timeSinceLevelLoad.ToString("f2"));
        outfile.Write(",");
		
	    outfile.Write(TargetCreateScript.TatsujinCount);
	    outfile.Write(",");
	    outfile.Write(TargetCreateScript._lineMoveVal);
	    outfile.Write(",");
	    outfile.Write(tatsujinScore(_linePos).ToString("f3"));
        outfile.Write(",");

	    outfile.Write(_linePos.ToString("f3"));
        outfile.WriteLine(",");
        outfile.Flush();
	    outfile.Close();   	
    }
}
