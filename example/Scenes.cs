// The game's scenes and prefabs, built in code from the scripts in src/ in place of the Unity
// editor's scene files, and registered with the Unity stand-in's Host.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Register() {
		// A scene's index is its place here: Title 0, Circle 1, Finger 2, Target 3, Scale 4.
		// Host.Load and Application.LoadLevel index into this array.
		Host.scenes = new (string, Action)[] { ("Title", Title), ("Circle", Circle), ("Finger", Finger), ("Target", Target), ("Scale", Scale) };
		// Make puts the new object into the running scene and Host.Prefab takes it out again, so
		// the prefab itself never updates; Resources.Load returns it by this path.
		Host.prefabs["Prefabs/CircleLineRenderer"] = Host.Prefab(Make("CircleLineRenderer", typeof(LineRenderer), typeof(LineMoveScript)));
	}

	/// <summary>
	/// Components are added in the order given, after the Transform the constructor adds, and Host
	/// calls an object's scripts in that order.
	/// </summary>
	static GameObject Make(string name, params Type[] components) {
		var obj = new GameObject(name);
		foreach (var type in components) obj.AddComponent(type);
		return obj;
	}

	static Text Text(string name) {
		return Make(name, typeof(Text)).GetComponent<Text>();
	}

	static void Title() {
		Make("TitleSceneStart", typeof(TitleSceneStart));
		Make("Arrow", typeof(titlescript), typeof(AudioSource));
	}

	static void Circle() {
		var circle = Make("Circle", typeof(DrawCricle), typeof(LineRenderer), typeof(AudioSource), typeof(LogCreate)).GetComponent<DrawCricle>();
		circle.percenttext = Text("PercentText");
		circle.scoretext = Text("ScoreText");
		// Only copies of the particle made with Instantiate join the scene and run.
		circle.Particle = Host.Prefab(Make("Particle", typeof(ParticleSystem), typeof(ParticleSystemAutoDestroy)));
		Make("TargetRing", typeof(CircleCreate), typeof(LineRenderer));
		Switches();
	}

	static void Finger() {
		var bar = Make("Bar", typeof(YubiMove), typeof(YubiLogCreate), typeof(AudioSource)).GetComponent<YubiMove>();
		bar.FingerscoreText = Text("FingerscoreText");
		bar.PastFingerScoreText = Text("PastFingerScoreText");
		bar.Finger = Make("Finger");
		Switches();
	}

	static void Target() {
		Make("TargetCreator", typeof(TargetCreateScript));
		Make("PlayerCircle", typeof(PlayerCircle), typeof(LineRenderer), typeof(AudioSource));
		// These two texts go into no script's field; Program.Screen and the tests find them by
		// name.
		Text("ScoreText");
		Text("TotalCountText");
		Make("Line", typeof(LineMove), typeof(LineRenderer));
		Switches();
	}

	static void Scale() {
		var scale = Make("ScaleObject", typeof(PingPongMove), typeof(AudioSource), typeof(LogCreate), typeof(CircleExpand), typeof(MeshFilter));
		scale.GetComponent<MeshFilter>().mesh.vertexCount = 24;
		var move = scale.GetComponent<PingPongMove>();
		move.percenttext = Text("PercentText");
		move.scoretext = Text("ScoreText");
		Switches();
	}

	/// <summary>
	/// Every scene but Title gets this object.
	/// </summary>
	static void Switches() {
		Make("GameSwitch", typeof(GameSwitch), typeof(PauseScripts));
	}
}
