/*
 * Title menu that steps a selection arrow through three slots every 2 seconds and, when Fire1 is
 * released, loads scene 1, 2 or 3 for the current slot. It also sets the static Log flag that
 * YubiMove reads.
 */
using UnityEngine;

//タイトルスクリプト(主に選択処理の補助)
public class titlescript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		time = 0.0f;
		pushflag = 0;
		Time.timeScale = 1.0f;

		if (!Application.isWebPlayer) {
			Log = true;	//　WebPlayer以外の場合はされる(True)
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Once time reaches 6 it resets to 0, and for that frame the arrow keeps its last
		// position.
		time += Time.deltaTime;			//　時間を数えて

		//　時間でif()文を使い、矢印画像の位置と選択を切り替え処理。
		if (0.0f <= time && time < 2.0f){
			transform.localPosition = new Vector3(-125,-60,0);
			pushflag = 0;}
		else if (2.0f <= time && time < 4.0f){
			transform.localPosition = new Vector3(-125,-130,0);
			pushflag = 1;}
		else if (4.0f <= time && time < 6.0f){
			transform.localPosition = new Vector3(-125,-200,0);
			pushflag = 2;}
		else {time = 0.0f;}

		//　決定状態でシーン変更
		if (Input.GetButtonUp("Fire1")){

			GetComponent<AudioSource>().Play();
			Application.LoadLevel(pushflag +1);}

		//　Escで抜けれるお！
		if (Input.GetKey(KeyCode.Escape)){
			Application.Quit();}}
	
	public int pushflag;   //　どれを選択したか
	private float time;
	private AudioSource audio;

	/// <summary>
	/// ログを取るかどうか(WebPlayer以外でTrue)
	/// </summary>
	public static bool Log;
}
