/*
 * Appends finger-tracking rows to the same start-time-named CSV under Application.dataPath. Start
 * writes a date line and a ten-column header. YubiLog reads YubiMove's static values and writes
 * the raw finger and bar positions, then both rescaled by (v+200)/4. It ends with the absolute
 * difference of the rescaled values as the error.
 */
using UnityEngine;
using System.IO;

public class YubiLogCreate : MonoBehaviour
{
    public static float deltatime;
    public static float scale;
    public static float score;    

	// Use this for initialization
	void Start () {

		var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
	    outfile.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd,HH:mm:ss") + "\nDate,SceneName,Time,SceneTime,DeltaTime,OriginalFingerYPos,OriginalBarYPos,FingerYPos,BarYPos,Error");
	    outfile.Flush();
	    outfile.Close();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void YubiLog() {
		var outfile = new StreamWriter(Application.dataPath + TitleSceneStart.gamestarttime + "Practice.csv",true);
		
	    outfile.Write(System.DateTime.Now.ToString("MM/dd HH:mm:ss.fff"));
	    outfile.Write(",");
	    outfile.Write(Application.loadedLevelName);
	    outfile.Write(",");
	    outfile.Write(Time.time.ToString("f3"));
	    outfile.Write(",");
	    outfile.Write(Time.timeSinceLevelLoad.ToString("f2"));
	    outfile.Write(",");
	    outfile.Write(YubiMove.deltatime.ToString("f3"));
	    outfile.Write(",");
	    // fingerPos is written with no format string, unlike the other numbers.
	    outfile.Write(YubiMove.fingerPos);
	    outfile.Write(",");
	    outfile.Write(YubiMove.ypos.ToString("f3"));
	    outfile.Write(",");
	    // fingerPos 0 is written as 50 and fingerPos 200 as 100.
	    outfile.Write(((YubiMove.fingerPos+200.0f)/4).ToString("f3"));
	    outfile.Write(",");
	    outfile.Write(((YubiMove.ypos+200.0f)/4).ToString("f3"));
        outfile.Write(",");

	    // For example, fingerPos 40 rescales to 60 and ypos 0 to 50, so 10.000 is written.
	    outfile.Write(Mathf.Abs((YubiMove.fingerPos+200.0f)/4-((YubiMove.ypos+200.0f)/4)).ToString("f3"));
        outfile.WriteLine(",");
        outfile.Flush();
	    outfile.Close();
	}
}
