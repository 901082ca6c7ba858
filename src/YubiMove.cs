/*
 * Moves the finger image up and down on a cosine wave. Pressing Fire1 freezes it and shows a score
 * for that spot. After 1.5 seconds it sends YubiLog when titlescript.Log is set, and then it
 * resumes. Position and score fields are static, shared by every instance.
 */
using UnityEngine;

//指移動スクリプト
//Fire1(左ｸﾘｯｸ or Ctrlｷｰ)が押されると画像が止まり、その位置で得点を出す。
//停止後1.5秒経つとﾛｸﾞを取り、移動再開。

public class YubiMove : MonoBehaviour {

	public float speed = 10.0f;

	private float xpos;							//　x座標
	public static float ypos;					//　y座標
	private float pingtime;						//　動いてる間に計る時間
	private bool pushflag;						//　Fire1が押されたらTrue
	public static float fingerPos;				//　Fingerを戻す位置
	public GameObject Finger;					
	public static float deltatime;				//　動く時間
	private float resettime;					//　止まってる時の計る時間
	public UnityEngine.UI.Text FingerscoreText;				//　現在の点数
	public UnityEngine.UI.Text PastFingerScoreText;			//　止めた時の点数
	public static float fingerscore;			//　テキストに反映させる点数
	


	void Start () {
		fingerPos= 0.0f;				//　座標とか時間等の初期化
		xpos = 0.0f;
		ypos = 0.0f;
		pushflag = false;
		pingtime = 0.0f;
		deltatime = 0.0f;
		resettime = 0.0f;
		
	}
	
	void Update(){
		deltatime += Time.deltaTime;							//　動いてる時間を数える
				// This reads ypos from the previous frame, since ypos is set further down; ypos
				// spans -200 to 200, so the score spans 0 to 200.
				fingerscore = (ypos / 2) + 100;					//　位置から得点を求める
		if(Input.GetButtonDown("Fire1") && pushflag == false){	//Fire1 が押されたら
			
			pushflag = true;
			GetComponent<AudioSource>().Play();
				// Folds the score so the centre scores highest: ypos 100 gives 150, shown as 50.
				if(fingerscore > 100){							//　100を超えた場合は200から引いた得点を算出
					PastFingerScoreText.text = "得点:" + (200 - fingerscore).ToString("f0");
				}
				else PastFingerScoreText.text = "得点:" + fingerscore.ToString("f0");
				
			
		}
		
		FingerscoreText.text = fingerscore.ToString ("f0");			//　現在の得点表示更新
		
		if ( pushflag == false ) {
			pingtime += Time.deltaTime;
			// 90 degrees per second gives a 4-second cycle; pingtime is never reset, so the motion
			// resumes at the stopped phase.
			ypos = 200 * Mathf.Cos( 90 * pingtime * Mathf.Deg2Rad );	//　動いてる時の位置を求める
			
			transform.localPosition = new Vector3( xpos , ypos ,0 );
		}		
	
		else{														//　止まってる時は時間を数える
			resettime += Time.deltaTime;
		}
		
		if(resettime >1.5f){
			if(titlescript.Log)	SendMessage("YubiLog");				//　ログを計る
			Finger.transform.localPosition = new Vector3(0.0f,fingerPos,0);
			deltatime = 0;											//　値を戻す
			resettime = 0;
			pushflag = false;
			
		}
	
	

	}
}
