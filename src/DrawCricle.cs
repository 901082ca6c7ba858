/*
 * Runs a timing game where a ring pulses and the player presses Fire1 to stop it. FixedUpdate
 * advances the pulse value while no press is pending. Update redraws the ring from that value and
 * shows a score. On a press it also plays a sound and spawns a particle, then freezes the pulse
 * for 1.5 seconds before resetting. Static fields expose the values to the log writer reached by
 * SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawCricle : MonoBehaviour {
	private UtilDraw2D m_draw2D;
	private float pingtime;
	public static float pingvalue;
	private float speed;
	public static float scale;
	public static float score;
	private int pushscore;
	public Text percenttext;
	public Text scoretext;
	private AudioSource _audio;
	public static float deltatime;
	public static int soundplay;
	private bool pushflag;

	private LineRenderer line;
	public GameObject Particle;
	
	
	private float resettime;
	// Use this for initialization
	void Start () {
	m_draw2D = new UtilDraw2D();
	_audio = GetComponent<AudioSource>();
	score = 0.0f;
	pushflag = false;
	speed = 1.0f;
	deltatime = 0.0f;
	soundplay = 0;
	resettime = 0.0f;
	
	//ライン開始
	line = GetComponent<LineRenderer>();
	line.SetVertexCount(182);
		
	}
	
	// Update is called once per frame
	void Update () {
	line.SetWidth(pingvalue,pingvalue);
	// 182 points at 2-degree steps cover 0 to 362 degrees, so the ring closes. The radius is
	// pingvalue/2.1 and the line width is pingvalue.
	for(int i = 0; i < 182; i++)
    line.SetPosition(i, new Vector3(pingvalue/2.1f*Mathf.Sin((2*i)*Mathf.Deg2Rad) , pingvalue/2.1f*Mathf.Cos((2*i)*Mathf.Deg2Rad) , 0.5f) );
	deltatime += Time.deltaTime;
	// pingvalue swings between 1 and 3, so score runs from 0 to 200; for example, pingvalue 1.5
	// gives 50.
	score = Mathf.Abs(pingvalue-1)*100;
	percenttext.text = score.ToString("f0");
	
	if ( Input.GetButtonDown("Fire1")&&(!pushflag) ) {
		pushflag = true;
		
		scoretext.text = "得点:" + (200-score).ToString("f0");
		_audio.Play();
		Instantiate(Particle);
		
		if ( (90.0f < score) && ( score < 100.0f ) ) {
			soundplay = 1;
		} else {
			soundplay = 0;
		}
			
	} 
	
	if ( pushflag ) {
	resettime += Time.deltaTime;
	}
	
	if ( resettime > 1.5f ) {
	if ( titlescript.Log ) {
		SendMessage("DrawCricleLog");
	}
	deltatime = 0.0f;
	resettime = 0.0f;
	pushflag = false;
	}
	
	}
	
	void FixedUpdate () {
		if ( ! pushflag ) {
		pingtime += Time.deltaTime;
		pingvalue = 2.0f + Mathf.Sin(90*pingtime*Mathf.Deg2Rad);
		}
	}
	
	void BackupOnPostRender() {

		m_draw2D.Begin();
        m_draw2D.SetLineWidth(0.0f);
        m_draw2D.SetLineDot(0.0f);
      
        m_draw2D.SetLineWidth(2.0f);
        m_draw2D.SetLineDot(4.0f);
        Vector3 vWindowPoint = new Vector3( Screen.width/2, Screen.height/2, 0.0f);
        m_draw2D.DrawCircleFill(vWindowPoint, pingvalue, new Color(255, 255, 255));
        
        m_draw2D.End();	
	}
}
