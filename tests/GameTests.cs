using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own empty directory and Rows
	/// sees only that test's log file.
	/// </summary>
	readonly string dir = Directory.CreateTempSubdirectory().FullName;

	// Opens a scene as the start builds it, after a frame of the title, which turns logging on.
	void Open(int scene) {
		// The trailing slash makes dataPath plus the timestamp land inside dir.
		Application.dataPath = dir + "/";
		// quit is static, so after a test that quit, Program.Play would otherwise stop running
		// frames.
		Host.quit = false;
		Scenes.Register();
		Host.Load(0);
		Host.Frame();
		if (scene > 0) Host.Load(scene);
	}

	static void Play(params string[] lines) {
		// A line that Play does not accept fails the test instead of being skipped.
		foreach (var line in lines) Assert.True(Program.Play(line));
	}

	static string Shown(string name) {
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static float Number(string cell) {
		return float.Parse(cell, CultureInfo.InvariantCulture);
	}

	// The log's rows, each value under its header's name; a row holds one value a name and an
	// empty last cell.
	List<Dictionary<string, string>> Rows() {
		var rows = new List<Dictionary<string, string>>();
		string[] header = null;
		// Single fails if the run wrote no log file or more than one.
		foreach (var cells in File.ReadAllLines(Directory.GetFiles(dir).Single()).Select(line => line.Split(','))) {
			if (cells[0] == "Date") {
				header = cells;
			} else if (cells.Length > 2) {
				// Each row ends with a comma, so it has one more cell than the header has names.
				Assert.Equal(header.Length + 1, cells.Length);
				Assert.Equal("", cells.Last());
				rows.Add(Enumerable.Range(0, header.Length).ToDictionary(i => header[i], i => cells[i]));
			}
		}
		return rows;
	}

	[Fact]
	public void TitleArrowChoosesTheGameFire1LoadsAndEscapeQuits() {
		Open(0);
		// 2.5 s is 125 frames of 0.02 s.
		Play("2.5");
		Assert.Equal("scene 0 | Arrow at -130", Program.Screen());
		Assert.False(Program.Play("wait"));
		Play("Fire1");
		Assert.Equal(2, Application.loadedLevel);
		Play("Escape", "Escape");
		Assert.True(Host.quit);
		Assert.False(TitleSceneStart.GameStartFlag);
	}

	[Fact]
	public void CirclePressFreezesShowsPointsAndLogsOneRowAfterASecondAndAHalf() {
		Open(1);
		Play("1.1", "Fire1");
		var size = DrawCricle.pingvalue;
		Assert.Equal("得点:" + (200 - DrawCricle.score).ToString("f0"), Shown("ScoreText"));
		Play("1.0");
		Assert.Equal(size, DrawCricle.pingvalue);
		// No row after 1.0 s (50 frames) but one after 0.6 s more (30 frames), so the row is
		// written between those two points after the press.
		Assert.Empty(Rows());
		Play("0.6");
		Assert.Equal(size.ToString("f3"), Assert.Single(Rows())["Size"]);
		Play("Fire1", "1.6");
		Assert.Equal(2, Rows().Count);
	}

	[Fact]
	public void FingerPressFreezesFoldsPointsAboveHundredAndLogsLevelPositions() {
		Open(2);
		Play("0.5", "Fire1");
		var ypos = YubiMove.ypos;
		Assert.True(ypos > 0);
		Assert.Equal("得点:" + (100 - ypos / 2).ToString("f0"), Shown("PastFingerScoreText"));
		Play("1.0");
		Assert.Equal(ypos, GameObject.Find("Bar").transform.localPosition.y);
		Play("0.6");
		var row = Assert.Single(Rows());
		Assert.Equal(50, Number(row["FingerYPos"]));
		// For example, ypos 100 gives (100 + 200) / 4 = 75.000, and Error is then |50 - 75| = 25.
		Assert.Equal(((ypos + 200) / 4).ToString("f3"), row["BarYPos"]);
		Assert.Equal(Math.Abs(50 - Number(row["BarYPos"])), Number(row["Error"]), 3);
		Play("Fire1", "1.6");
		Assert.Equal(2, Rows().Count);
	}

	[Fact]
	public void TargetHitScoresCountsAndBringsTheNextAPoorHitEndsAndFire1Restarts() {
		Open(3);
		// 4.64 s is 232 frames; the press is timed to come right after them.
		Play("4.64", "Fire1");
		Assert.True(TargetCreateScript.PosScore > 90);
		Assert.Equal("クリア回数:1", Shown("TotalCountText"));
		var row = Assert.Single(Rows());
		Assert.Equal("1", row["Count"]);
		Assert.Equal(7, Number(row["linePos"]), 1);
		Play("1.2");
		Assert.NotNull(GameObject.Find("CircleLineRenderer(Clone)"));
		Play("3.0", "Fire1");
		Assert.True(TargetCreateScript.PosScore <= 60);
		Assert.Equal("最終クリア回数:1", Shown("TotalCountText"));
		// Fire1 takes two frames; the extra 0.02 s frame lets the restart's load take effect.
		Play("Fire1", "0.02");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, TargetCreateScript.TatsujinCount);
	}

	[Fact]
	public void TargetMissAfterAGoodHitEndsTheGame() {
		Open(3);
		Play("4.64", "Fire1", "6.5");
		Assert.Equal("最終クリア回数:1", Shown("TotalCountText"));
		Assert.Null(GameObject.Find("CircleLineRenderer(Clone)"));
		Play("Fire1", "0.02");
		Assert.Equal(0, TargetCreateScript.TatsujinCount);
	}

	[Fact]
	public void TargetWindowTakesPressesOnlyBetweenItsEdges() {
		Open(3);
		Play("3.3", "Fire1");
		Assert.Equal("", Shown("ScoreText"));
		Play("Fire1");
		Assert.Equal("2", Shown("ScoreText"));
		// Open rebuilds the scene and resets its state, so the second press timing starts again
		// from zero.
		Open(3);
		Play("5.96", "Fire1");
		Assert.InRange(Number(Shown("ScoreText")), 1, 2);
	}

	[Fact]
	public void ScaleFirstPressScoresFoldedSecondLogsAndResumes() {
		Open(4);
		Play("4.0", "Fire1");
		var scale = GameObject.Find("ScaleObject").transform;
		var size = scale.localScale.x;
		Assert.True(PingPongMove.scale > 100);
		// For example, a scale of 130 gives a score of 200 - 130 = 70.
		Assert.Equal(200 - PingPongMove.scale, PingPongMove.score, 3);
		Play("1.0");
		Assert.Equal(size, scale.localScale.x);
		var percent = PingPongMove.scale;
		Play("Fire1");
		var row = Assert.Single(Rows());
		Assert.Equal(percent.ToString("f3"), row["Size"]);
		Assert.Equal(PingPongMove.score.ToString("f3"), row["Score"]);
		// 0.1 s is five frames, enough for the scale to move again once resumed.
		Play("0.1");
		Assert.NotEqual(size, scale.localScale.x);
	}

	[Fact]
	public void GameSwitchKeysLoadTheGamesAndEscapeTheTitle() {
		Open(1);
		foreach (var key in new[] { "2", "3", "1" }) {
			Play(key);
			Assert.Equal(int.Parse(key), Application.loadedLevel);
		}
		Play("Escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PauseFreezesTimeOnFourPressesWithinFourSeconds() {
		Open(2);
		// Each round is 75 frames plus 2 for Fire1, 1.54 s, so the first and fourth presses are
		// 4.62 s apart and time keeps running.
		for (int i = 0; i < 4; i++) Play("1.5", "Fire1");
		Assert.Equal(1, Time.timeScale);
		// Each round here is 25 + 2 frames, 0.54 s, so the last earlier press and these three fall
		// within 1.62 s.
		Play("0.5", "Fire1", "0.5", "Fire1", "0.5", "Fire1");
		Assert.Equal(0, Time.timeScale);
		var time = Time.time;
		// With timeScale at 0, each frame's deltaTime is 0, so Time.time stays where it was.
		Play("1.0");
		Assert.Equal(time, Time.time);
	}
}
