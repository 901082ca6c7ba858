/*
 * Runs a scale-timing game in which FixedUpdate grows and shrinks the object between scale 1 and 7
 * until Fire1 freezes it. The first press scores the frozen size. The second press logs it via
 * SendMessage and resumes the motion.
 */
using UnityEngine;
using UnityEngine.UI;

public class PingPongMove : MonoBehaviour {
	private float pingtime;
	private float pingvalue;
	public static float scale;
	public static float score;
	public float speed = 1.0f;
	private int pushscore;
	public Text percenttext;
	public Text scoretext;
	public static float deltatime;
	private AudioSource _audio;
	private bool pushflag;
	public static int soundplay;
	
	// Use this for initialization
	void Start () {
		_audio = GetComponent<AudioSource>();
		score = 0.0f;
		pushflag = false;
		deltatime = 0.0f;
		soundplay = 0;
	}
	
	// Update is called once per frame
	void Update () {
		deltatime += Time.deltaTime;
		percenttext.text = scale.ToString("f0") + "%";
		scoretext.text =  "得点:" + score.ToString("f0");
		// Scale 1 maps to 0 percent and scale 4 to 100 percent; scale 7 gives 200.
		scale =  ( transform.localScale.x - 1.0f )/3.0f*100;
		if ( Input.GetButtonDown("Fire1") ) {
		pushflag = !pushflag;
		if ( pushflag ) {
		if ( scale > 100  ) {
			// Folds overshoot back, so 130 percent scores 70, the same as 70 percent.
			score = Mathf.Abs(scale -200);
		} else {
			score = scale;
		}
		if ( (90.0f < score) && ( score < 100.0f ) ) {
			_audio.Play();
			soundplay = 1;
		} else {
			soundplay = 0;
		}
		}
		if (! pushflag) {
			SendMessage("PingPongLog");
			deltatime = 0.0f;
		}
		}
	}
	
	void FixedUpdate () {
		if ( ! pushflag ) {
		pingtime += Time.deltaTime;
		pingvalue = 1.0f + Mathf.PingPong(pingtime*speed, 6);
		transform.localScale = new Vector3( pingvalue, pingvalue, pingvalue );
		}
	}
}
