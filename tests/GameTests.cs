/*
 * Drives the example's scenes through Host.Command, as a typed session would, and checks their
 * state after counted frames; Engine.Log is captured in a list so that sounds, spawns and
 * destructions can be asserted. Each test first calls Play, which empties PlayerPrefs, seeds the
 * given key=value prefs, drops any touch, registers the scenes and loads one. Do, Find and Spawn
 * then work on the live Engine.Objects. Engine, Input, GUI, PlayerPrefs and the game scripts'
 * statics are shared by the whole process, so parallel runs are turned off for the assembly. Times
 * follow from the fixed 0.02 s frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads one of the example's scenes and drives it with the example's commands.</summary>
public class GameTests
{
	readonly List<string> log = new List<string>();

	void Play(string scene, params string[] prefs)
	{
		// Setting File to null clears every pref, and Save then writes nothing, so each test
		// starts from empty prefs and leaves no file behind.
		PlayerPrefs.File = null;
		foreach (var p in prefs) PlayerPrefs.SetString(p.Split('=')[0], p.Split('=')[1]);
		Input.touch = null;
		// xUnit makes a new GameTests for each test, so log starts empty and collects only this
		// test's lines.
		Engine.Log = log.Add;
		Scenes.Register();
		Engine.Load(scene);
	}

	static void Do(params string[] commands)
	{
		foreach (var c in commands) Host.Command(c);
	}

	static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

	/// <summary>
	/// Given a Transform, Instantiate returns the clone's Transform, placed at the hero's position
	/// plus the offset.
	/// </summary>
	static Transform Spawn(Transform prefab, Vector3 offset) =>
		(Transform)UnityEngine.Object.Instantiate(prefab, Find("hero").transform.position + offset, prefab.rotation);

	static string Ranks() => string.Join(" ", PlayerPrefs.GetString("rank1"), PlayerPrefs.GetString("rank2"), PlayerPrefs.GetString("rank3"));

	[Fact]
	public void MenuStartButtonFadesOutThenLoadsGameplay()
	{
		Play("page1");
		Do("frames 1");
		Assert.Equal("Total Distance\n0 m", Find("total").GetComponent<GUIText>().text);
		// Title scale follows Screen.width: 1280 × 3.6 / 833 ≈ 5.532.
		Assert.Equal(1280 * 3.6f / 833, Find("title").transform.localScale.x, 3);
		// (640, 460) falls inside the start button. After 26 frames (0.52 s) the volume and the
		// background alpha are near half, and 26 more frames reach gameplay.
		Do("click 640 460", "frames 26");
		Assert.Contains("sound: GameFinish", log);
		Assert.Equal(0.5f, AudioListener.volume, 1);
		Assert.Equal(0.5f, Find("background").guiTexture.color.a, 1);
		Do("frames 26");
		Assert.Equal("gameplay", Engine.Level);
		Do("frames 250");
		log.Clear();
		Do("load page1");
		Assert.Contains("sound: btnSound", log);
	}

	[Fact]
	public void MenuButtonCountsOnlyInsideItAndBeforeTheFade()
	{
		Play("page1");
		Do("click 10 10", "frames 1");
		Assert.DoesNotContain("sound: GameFinish", log);
		Do("click 640 460", "frames 2", "click 640 460", "frames 1");
		Assert.Single(log, "sound: GameFinish");
	}

	[Fact]
	public void LogoFadesInToHalfHoldsThenFadesSlowly()
	{
		Play("page1");
		var logo = Find("logo").guiTexture;
		// 60 frames (1.2 s) give alpha 0.24, 200 frames (4 s) give 0.5, and 60 more bring it just
		// under 0.5.
		Do("frames 60");
		Assert.Equal(0.24f, logo.color.a, 2);
		Do("frames 140");
		Assert.Equal(0.5f, logo.color.a, 2);
		Do("frames 60");
		Assert.InRange(logo.color.a, 0.49f, 0.497f);
	}

	[Fact]
	public void RunCountsScoreSpeedsUpSteersAndMovesTheFollowers()
	{
		Play("gameplay");
		var hero = Find("hero").transform;
		var cameras = Find("camera").transform;
		// 51 frames are 1.02 s: the score reads 6, the hero is near z 40, the camera is 20 behind
		// it, and mapEnd has moved 3.06 from -200.
		Do("frames 51");
		Assert.Equal("6", Find("score").GetComponent<GUIText>().text);
		Assert.InRange(hero.position.z, 40, 41);
		Assert.True(HeroMovement.mSpeed > 40);
		Assert.Equal(hero.position.z - 20, cameras.position.z);
		Assert.InRange(cameras.position.y, 6, 6.9f);
		Assert.Equal(-196.94f, Find("mapEnd").transform.position.z, 2);
		// A touch at x 1000 of 1280 moves the hero from 20 to about 25.5 to 26 in 10 frames; a
		// touch at x 100 brings it back to 20.
		Do("touch 1000 300", "frames 10");
		Assert.InRange(hero.position.x, 25.5f, 26);
		Do("touch 100 300", "frames 10");
		Assert.Equal(20, hero.position.x, 1);
	}

	[Fact]
	public void SteeringStopsAtTheRoadsEdges()
	{
		Play("gameplay");
		var hero = Find("hero").transform;
		// Just past the edges at 33 and 7, a touch toward the outside leaves x unchanged.
		hero.position = new Vector3(33.1f, 0, 0);
		Do("touch 1000 300", "frames 1");
		Assert.Equal(33.1f, hero.position.x);
		hero.position = new Vector3(6.9f, 0, 0);
		Do("touch 100 300", "frames 1");
		Assert.Equal(6.9f, hero.position.x);
	}

	[Fact]
	public void RoadPieceJumpsAheadAndSunkPieceRises()
	{
		Play("gameplay");
		// With the hero at z 430, road jumps from 0 to 400, and roadDrop jumps from 200 to 600 and
		// sinks to y -7.2, then rises 0.1 in the next frame.
		Find("hero").transform.position = new Vector3(20, 0, 430);
		Do("frames 1");
		Assert.Equal(400, Find("road").transform.position.z);
		var drop = Find("roadDrop").transform;
		Assert.Equal(new[] { 600, -7.2f }, new[] { drop.position.z, drop.position.y });
		Do("frames 1");
		Assert.Equal(-7.1f, drop.position.y, 4);
		Do("frames 80");
		Assert.InRange(drop.position.y, -0.21f, -0.09f);
	}

	[Fact]
	public void FirstWaveSpawnsOilInLanesAhead()
	{
		Play("gameplay");
		Do("frames 130");
		var oils = Engine.Objects.Where(o => o.name == "oil1(Clone)").Select(o => o.transform.position).ToList();
		Assert.NotEmpty(oils);
		Assert.Equal(1, moster.level);
		foreach (var p in oils)
		{
			// Lanes are 4.6 apart starting at x 8.5, so a whole lane from 0 to 5 means x is one of
			// 8.5, 13.1, 17.7, 22.3, 26.9 or 31.5.
			var lane = (p.x - 8.5f) / 4.6f;
			Assert.InRange(lane, -0.001f, 5.001f);
			Assert.Equal(Math.Round(lane), lane, 3);
			Assert.Equal(2.5f, p.y);
			Assert.InRange(p.z - Find("hero").transform.position.z, 100, 150);
		}
	}

	[Fact]
	public void ScorePicksTheWaveAtTheRangesEdgesAndNoneInTheGaps()
	{
		Play("gameplay");
		Do("frames 1");
		var hero = Find("hero");
		// Each pair is a score.times value and the wave it must pick: 14 picks none, 15 and 103
		// pick wave 1, 104 picks none, 131 picks wave 2 and 1011 picks wave 10.
		foreach (var (times, level) in new[] { (14f, 0), (15f, 1), (103f, 1), (104f, 0), (131f, 2), (1011f, 10) })
		{
			moster.level = 0;
			score.times = times;
			hero.transform.position += new Vector3(0, 0, 50);
			hero.GetComponent<moster>().Update();
			Assert.Equal(level, moster.level);
		}
	}

	[Fact]
	public void WaveTenOilSlidesFromTheSideItsHeightMarks()
	{
		Play("gameplay");
		moster.level = 10;
		var oil3 = Find("hero").GetComponent<moster>().oil3;
		// Both clones sit 300 ahead, 10 to either side of the hero. Height 1.79 gives torque z 7
		// and a drift left from x 30; height 1.8 gives -7 and a drift right from x 10.
		var right = Spawn(oil3, new Vector3(10, 1.79f, 300));
		var left = Spawn(oil3, new Vector3(-10, 1.8f, 300));
		Do("frames 2");
		Assert.Equal(7, right.constantForce.torque.z);
		Assert.True(right.position.x < 30);
		Assert.Equal(-7, left.constantForce.torque.z);
		Assert.True(left.position.x > 10);
	}

	[Fact]
	public void ObstacleWithinWidthEndsTheRunAndOneOutsideIsDestroyed()
	{
		Play("gameplay");
		Do("frames 1");
		// An obstacle 3 to the side is destroyed and the run goes on, while one 2.9 to the side
		// ends the run and stops the hero.
		Find("trunBoom").transform.position = Find("hero").transform.position + new Vector3(-3, 0, 3);
		var ghost = Find("hero").GetComponent<moster>().Ghost1;
		Spawn(ghost, new Vector3(3, 0, 3));
		Do("frames 1");
		Assert.Contains("destroyed trunBoom", log);
		Assert.Contains("destroyed Ghost1(Clone)", log);
		Assert.False(RunnerController.gameover);
		Spawn(ghost, new Vector3(2.9f, 0, 3));
		Do("frames 1");
		Assert.Contains("sound: camera", log);
		Assert.True(RunnerController.gameover);
		Assert.Equal(0, HeroMovement.mSpeed);
	}

	[Fact]
	public void DeathSinksTheCameraShowsBloodThenSavesAndLoadsGameover()
	{
		Play("gameplay");
		Do("frames 50");
		// After 50 frames, an oil1 clone 3 ahead at y 2.5 hits the hero. 100 frames later the
		// camera has sunk to about y 2.75, and 300 more frames reach gameover with the score and
		// wave saved.
		Spawn(Find("hero").GetComponent<moster>().oil1, new Vector3(0, 2.5f, 3));
		Do("frames 1");
		Assert.Contains("sound: boomSound", log);
		Assert.Contains("made explosion(Clone)", log);
		var label = Find("score").GetComponent<GUIText>();
		var cameras = Find("camera").transform;
		Do("frames 100");
		Assert.InRange(cameras.position.y, 2.72f, 2.8f);
		Assert.Contains("sound: sound1", log);
		Assert.Contains("sound: sound2", log);
		Do("frames 300");
		Assert.Equal("gameover", Engine.Level);
		Assert.Equal(label.text, PlayerPrefs.GetString("score"));
		Assert.Equal(moster.level.ToString(), PlayerPrefs.GetString("moster"));
	}

	[Fact]
	public void BloodOverlayAndSoundsFollowTheirThresholds()
	{
		Play("gameplay");
		Do("frames 52");
		var blood1 = Find("blood1").guiTexture;
		// An alpha of 0.3 plays only sound1 and leaves blood1 below zero; 0.8 plays sound2 once,
		// sets blood1 to 1 and sets deadAlpha to 0.8 / 2.4 ≈ 0.333.
		RunnerController.alpha = 0.3f;
		Do("frames 1");
		Assert.Contains("sound: sound1", log);
		Assert.DoesNotContain("sound: sound2", log);
		Assert.True(blood1.color.a < 0);
		RunnerController.alpha = 0.8f;
		Do("frames 2");
		Assert.Single(log, "sound: sound1");
		Assert.Single(log, "sound: sound2");
		Assert.Equal(1, blood1.color.a, 3);
		Assert.Equal(0.8f / 2.4f, Find("deadAlpha").guiTexture.color.a, 3);
	}

	[Fact]
	public void ResultsRankTheScoreAddItToTheTotalAndRestart()
	{
		// 400 falls between 500 and 300, giving ranks 500 400 300 and a total of 1000 + 400 =
		// 1400; the click at (1000, 550) restarts the game.
		Play("gameover", "rank1=500", "rank2=300", "rank3=100", "total=1000", "score=400", "moster=2");
		Do("frames 1");
		Assert.Equal("500 400 300", Ranks());
		Assert.Equal("1400", PlayerPrefs.GetString("total"));
		Assert.Equal("SURVIVAL DISTANCE\n400 m", Find("ScoreLabel").GetComponent<GUIText>().text);
		Assert.Equal("400 m", Find("Rank2Label").GetComponent<GUIText>().text);
		Assert.Contains("made Ghost1(Clone)", log);
		Assert.Equal(3, GUI.drawn.Count(d => d.StartsWith("texture") && d.EndsWith("alpha 0.7")));
		var url = Find("gameover").GetComponent<gameover>().StoreUrl;
		Assert.StartsWith(Application.platform == RuntimePlatform.Android ? "https://play" : "https://itunes", url);
		Do("click 1000 550", "frames 1");
		Assert.Equal("page1", Engine.Level);
	}

	[Fact]
	public void TopThreeTakesAScoreAboveTheFirstOrBelowTheSecondAndStartsFromZeros()
	{
		foreach (var (points, ranks) in new[] { ("600", "600 500 300"), ("200", "500 300 200"), ("50", "500 300 100") })
		{
			Play("gameover", "rank1=500", "rank2=300", "rank3=100", "total=0", "score=" + points);
			Do("frames 1");
			Assert.Equal(ranks, Ranks());
		}
		// With no ranks stored, 50 comes first, ahead of two zeros, and becomes the whole total.
		Play("gameover", "score=50");
		Do("frames 1");
		Assert.Equal("50 0 0", Ranks());
		Assert.Equal("50", PlayerPrefs.GetString("total"));
	}

	[Fact]
	public void WordsShowAndATouchLoadsGameover()
	{
		Play("words");
		Do("frames 1");
		Assert.StartsWith("兔兔在這場戰爭中", Find("words").GetComponent<GUIText>().text);
		Do("touch 10 10", "frames 1");
		Assert.Equal("gameover", Engine.Level);
	}

	[Fact]
	public void PreviewButtonsCrossFadeTheModelToTheirClips()
	{
		string[] clips = { "idle_1", "idle_2", "idle_3", "idle_4", "Walk_1", "Walk_2", "Walk_3", "Walk_4", "Walk_5",
			"Dead_1_Falling_front", "Dead_2_Falling_Back", "Run_1", "Run_2", "Getting_shot_1", "Getting_shot_2",
			"Getting_shot_down", "Headshot", "Getting_Hypershot", "Stand_Up_from_back", "Stand_up_from_crawling_or_ff",
			"Crawling", "Crawling_Attack", "Crawling_Getting_Shot", "Eating_crawling", "Crawling_dead", "Attack_1",
			"Attack_2", "Attack_3" };
		Play("preview");
		for (int i = 0; i < clips.Length; i++)
		{
			// The buttons stand in two columns of 18, at x 50 and x 140, 20 apart starting at y
			// 49; clip 20, for example, is at (140, 89).
			Do($"click {(i < 18 ? 50 : 140)} {49 + 20 * (i % 18)}", "frames 2");
			Assert.Equal(clips[i], Find("model").GetComponent<Animation>().clip);
		}
	}

	[Fact]
	public void PreviewTypeButtonsSetAllFivePartsTextures()
	{
		Play("preview");
		for (int type = 1; type <= 3; type++)
		{
			Do($"click 610 {110 + 40 * type}", "frames 2");
			Assert.All(Engine.Objects.Where(o => o.name.StartsWith("part")), o => Assert.Equal("Type" + type, o.renderer.material.mainTexture.name));
		}
	}

	[Fact]
	public void PreviewSkinButtonsShowTheirSkinAlone()
	{
		Play("preview");
		string[] skins = { "skin one", "skin two", "skin three", "skin four", "skin five" };
		for (int i = 0; i < 5; i++)
		{
			// The skin buttons run along y 69 at x 270, 330, 390, 450 and 510.
			Do($"click {270 + 60 * i} 69", "frames 1");
			Assert.Equal(new[] { skins[i] }, Engine.Objects.Where(o => o.name.StartsWith("skin") && o.renderer.enabled).Select(o => o.name));
		}
	}

	[Fact]
	public void PreviewScrollZoomsAndTheModelTurns()
	{
		Play("preview");
		// The axis is set only for the first of the 50 frames, so that one step takes the view
		// from 60 to 59.5. A y part near 0.0087 is the sine of half the turn, about 1° if the turn
		// is about y.
		Do("axis Mouse ScrollWheel 0.5", "frames 50");
		Assert.Equal(59.5f, Find("camera").GetComponent<Camera>().fieldOfView, 3);
		Assert.InRange(Find("model").transform.rotation.y, 0.0086f, 0.0088f);
	}

	[Fact]
	public void FireLaunchesAProjectilePastTheShooterWhoseHitLoadsPage1()
	{
		Play("preview");
		// Fire1 is pressed for one frame; within 10 frames (0.2 s) the clone hits and page1 loads.
		Do("press Fire1", "frames 1");
		Assert.Contains("made projectile(Clone)", log);
		Assert.True(Find("projectile(Clone)").transform.position.z > -10);
		Do("frames 10");
		Assert.Contains("destroyed projectile(Clone)", log);
		Assert.Equal("page1", Engine.Level);
	}
}
