/*
 * Appends practice-session rows to a CSV under Application.dataPath named with the game start
 * time. Start writes a date line and a column header. DrawCricleLog and PingPongLog, reached by
 * SendMessage from those games, pass their static timing, size and score values into Log. Log
 * opens the file, appends one row and closes it on each call.
 */
using UnityEngine;
using System.IO;

public class LogCreate : MonoBehaviour
{
    public static float deltatime;
    public static float scale;
    public static float score;    

	// Use this for initialization
	void Start () {
		var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
	    // The header names seven columns, and Log writes those seven, each followed by a comma, so
	    // each row ends with an empty trailing field.
	    outfile.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd,HH:mm:ss") + "\nDate,SceneName,Time,SceneTime,DeltaTime,Size,Score");
	    outfile.Flush();
	    outfile.Close();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void DrawCricleLog() {
		Log(DrawCricle.deltatime, DrawCricle.pingvalue, DrawCricle.score);
	}

	/// <summary>
	/// Reached through SendMessage from PingPongMove's second press, under the same header.
	/// </summary>
	public void PingPongLog() {
		Log(PingPongMove.deltatime, PingPongMove.scale, PingPongMove.score);
	}

	void Log(float delta, float size, float points) {
		var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
		
	    outfile.Write(System.DateTime.Now.ToString("MM/dd HH:mm:ss.fff"));
	    outfile.Write(",");
	    outfile.Write(Application.loadedLevelName);
	    outfile.Write(",");
	    outfile.Write(Time.time.ToString("f3"));
	    outfile.Write(",");
	    outfile.Write(Time.timeSinceLevelLoad.ToString("f2"));
	    outfile.Write(",");
	    outfile.Write(delta.ToString("f3"));
        outfile.Write(",");

	    outfile.Write(size.ToString("f3"));
        outfile.Write(",");	    
        outfile.Write(points.ToString("f3"));
        outfile.WriteLine(",");
        outfile.Flush();
	    outfile.Close();
	}
}
