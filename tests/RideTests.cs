/*
 * Plays rides end to end: each test launches the menu and starts a mode. It then drives
 * GameManager with named commands, plus simulated waits, hits, trigger entries and object turns,
 * all through Host. StartRide leaves the level on its loading panel with time stopped.
 * RideAndThrow runs GameStart through the 7-second countdown and two seconds at full throttle,
 * then lets the ball hit the rider, which becomes a ragdoll. Round results are read back from
 * their text fields with Number. Static GameManager fields such as round, the scores and the
 * meters carry results between a command and its check.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using SIS;
using UnityEngine;
using Xunit;

public class RideTests : GameTest {
	/// <summary>
	/// Finds the rider by name on each call, because a new round or a restart replaces the rider
	/// object.
	/// </summary>
	static GameObject Player { get { return GameObject.Find("Player"); } }
	static GameManager.Panels Panels { get { return Ride.myPanels; } }

	// From the menu: choose the mode and start; the ride waits behind its loading panel.
	static void StartRide(int mode) {
		Host.Launch();
		Run("MainMenuCSharp.ClickRideButton", "MainMenuCSharp.ClickModeChoose " + mode, "MainMenuCSharp.ClickModeStart");
	}

	// Tap to start, the countdown to Go, a run at full throttle, and the ball hitting the rider.
	static void RideAndThrow() {
		Run("GameManager.GameStart", "wait 7", "GameManager.BikeThrottle 1", "wait 2", "hit Ball Player", "wait 0.1");
	}

	// A shown value; the dash stands for an unrecorded 0.
	static float Number(string text) { return text == " - " ? 0f : float.Parse(text.Split(' ')[0], CultureInfo.InvariantCulture); }

	/// <summary>
	/// Lists the mode roots in GameMode order 1 to 5, so index mode - 1 is the root that mode
	/// should enable.
	/// </summary>
	static GameObject[] Roots() {
		return new GameObject[] { Ride.myBowlingMode.bowlingMode, Ride.myDistanceMode.distanceMode, Ride.myDartsMode.dartsMode, Ride.myHighMode.highMode, Ride.myRingMode.ringMode };
	}

	/// <summary>
	/// Quality 3 is set only in the darts run, and skidmarks appear only in that run. Each mode
	/// enables only its own root and starts round 1 of 3, with time frozen until the tap. The bike
	/// starts at the origin with the camera on it. Exactly one light is active, with its matching
	/// skybox, and rain shows only with light 3. After the loop, ring mode has exactly one ramp
	/// active.
	/// </summary>
	[Fact]
	public void EachModeIsSetUpBehindTheLoadingPanel() {
		string[] texts = { "BOWLING", "DISTANCE", "DARTS", "HIGH", "RING" };
		for (int mode = 1; mode <= 5; mode++) {
			PlayerPrefs.SetInt("QualitySettings", mode == 3 ? 3 : 1);
			StartRide(mode);
			Assert.Equal(texts[mode - 1], Ride.modeTextTemp.text);
			Assert.Equal(new[] { mode - 1 }, Enumerable.Range(0, 5).Where(i => Roots()[i].activeSelf));
			Assert.Equal("1 / 3", Panels.RoundText.text);
			Assert.Equal("TAP TO START", Panels.loadingPanel.LoadingText.text);
			Assert.Same(Panels.loadingPanel.missionSprites[mode - 1], Panels.loadingPanel.MissionImage.GetComponent<UnityEngine.UI.Image>().sprite);
			Assert.Equal(mode == 3, Ride.skidmarks_obj.activeSelf);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(Vector3.zero, Ride.target.transform.position);
			Assert.Same(Ride.target.transform, Camera.main.GetComponent<BikeCamera>().target);
			int light = Array.FindIndex(Ride.lights, l => l.gameObject.activeSelf);
			Assert.Single(Ride.lights, l => l.gameObject.activeSelf);
			Assert.Same(Ride.skyboxes[light], RenderSettings.skybox);
			Assert.Equal(light == 3, Ride.rainParticle.activeSelf);
		}
		Assert.Single(Ride.myRingMode.ringRamps, r => r.activeSelf);
	}

	/// <summary>
	/// GameMode 7 is written after the mode panel opens. Starting still loads level 2 with an empty
	/// mode title, and the countdown still ends with the controls shown.
	/// </summary>
	[Fact]
	public void AStoredModeOutsideOneToFiveSetsNoModeButStillRuns() {
		Host.Launch();
		Run("MainMenuCSharp.ClickRideButton");
		PlayerPrefs.SetInt("GameMode", 7);
		Run("MainMenuCSharp.ClickModeStart", "GameManager.GameStart", "wait 7");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("", Ride.modeTextTemp.text);
		Assert.True(Panels.ButtonController.activeSelf);
	}

	/// <summary>
	/// At 3.5 s after the tap the countdown shows 3 with its sound, and the clock reads 0.0. At 4.5
	/// s it shows 2 and the game is running; at 5.5 s it shows 1. At 6.5 s it shows Go, the
	/// controls and HUD appear, and the clock reads about 2 s. The countdown hides by 7.5 s. A
	/// relaunch with tilt control shows the acceleration controller instead of the buttons.
	/// </summary>
	[Fact]
	public void TapToStartCountsDownWithItsSounds() {
		StartRide(1);
		AudioSource sound = Ride.GetComponent<AudioSource>();
		Run("GameManager.GameStart", "wait 3.5");
		Assert.Equal("3", Panels.countdownText.text);
		Assert.True(Panels.countdownObject.activeSelf);
		Assert.Equal("3", sound.clip.name);
		Assert.Equal("0.0", Ride.TimeValueTemp.text);
		Run("wait 1");
		Assert.Equal("2", Panels.countdownText.text);
		Assert.True(GameManager.gameRun);
		Run("wait 1");
		Assert.Equal("1", Panels.countdownText.text);
		Assert.False(Panels.ButtonController.activeSelf);
		Run("wait 1");
		Assert.Equal("Go", sound.clip.name);
		Assert.True(Panels.ButtonController.activeSelf);
		Assert.True(Panels.GameCanvas.activeSelf);
		Assert.InRange(Number(Ride.TimeValueTemp.text), 2f, 2.1f);
		Run("wait 1");
		Assert.False(Panels.countdownObject.activeSelf);

		Host.Launch();
		Run("MainMenuCSharp.SetTiltControl", "MainMenuCSharp.ClickRideButton", "MainMenuCSharp.ClickModeStart", "GameManager.GameStart", "wait 7");
		Assert.True(Panels.AccelerationController.activeSelf);
		Assert.False(Panels.ButtonController.activeSelf);
	}

	/// <summary>
	/// Each input lands on the bike exactly as sent. The speed text may sit up to 2 below the
	/// bike's speed, and the tachometer slider is that speed over 150, so 75 gives 0.5. The nitro
	/// slider stays between powerShift and 99. The camera moves from switch view 0 to view 1, and
	/// slow time sets time scale 0.3 and back to 1.
	/// </summary>
	[Fact]
	public void ThrottleBrakeSteerAndShiftDriveTheBikeAndItsGauges() {
		StartRide(2);
		Run("GameManager.GameStart", "wait 7", "GameManager.BikeThrottle 1", "GameManager.BikeBrake 0.5", "GameManager.BikeSteer -1", "GameManager.BikeShift true", "wait 2");
		BikeControl bike = Ride.target.GetComponent<BikeControl>();
		Assert.Equal(1f, bike.accelFwd);
		Assert.Equal(0.5f, bike.accelBack);
		Assert.Equal(-1f, bike.steerAmount);
		Assert.True(bike.shift);
		float speed = Number(Ride.tachometer.SpeedText.text);
		Assert.InRange(bike.speed - speed, 0f, 2f);
		Assert.Equal(speed / 150f, Ride.tachometer.tachometerSlider.value, 1);
		Assert.InRange(Ride.tachometer.nitroPower.value, bike.powerShift, 99f);
		Assert.Equal(bike.bikeSetting.cameraSwitchView[0].position, Camera.main.transform.position);
		Run("GameManager.BikeCameraSwitch true");
		Assert.Equal(bike.bikeSetting.cameraSwitchView[1].position, Camera.main.transform.position);
		Run("GameManager.SlowTimeDown");
		Assert.Equal(0.3f, Time.timeScale);
		Run("GameManager.SlowTimeUp");
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// The hit turns the rider into a ragdoll at the scene root, stops the camera and swaps the
	/// controls for the after panel with a score of 0. The force slider keeps moving while its
	/// button shows. GiveForceToPlayer adds 3.5 - |slider - 50| / 20 to forward velocity: 3.5 at
	/// 50, and 1.5 at 10 or 90. The button then hides and the slider stops.
	/// </summary>
	[Fact]
	public void TheBallThrowsTheRiderAndTheForceButtonPushesIt() {
		StartRide(1);
		RideAndThrow();
		Rigidbody body = Player.GetComponent<Rigidbody>();
		Assert.True(RagdollCreator.isRagdoll);
		Assert.Same(Player.transform, Player.transform.root);
		Assert.False(body.isKinematic);
		Assert.True(BikeCamera.isStopCamera);
		Assert.False(Panels.ButtonController.activeSelf);
		Assert.True(Panels.myAfterPanel.activeSelf);
		Assert.True(Panels.afterPanel.forceButton.activeSelf);
		Assert.Equal("0", Panels.ValueText.text);
		Assert.Equal("Yeehaw", Ride.GetComponent<AudioSource>().clip.name);
		float slider = Panels.afterPanel.forceSlider.value;
		Run("wait 0.1");
		Assert.NotEqual(slider, Panels.afterPanel.forceSlider.value);
		float forward = body.velocity.z;
		Run("GameManager.GiveForceToPlayer");
		float force = 3.5f - Math.Abs(Panels.afterPanel.forceSlider.value - 50) / 20;
		Assert.Equal(forward + force, body.velocity.z, 3);
		Assert.False(Panels.afterPanel.forceButton.activeSelf);
		slider = Panels.afterPanel.forceSlider.value;
		Run("wait 0.2");
		Assert.Equal(slider, Panels.afterPanel.forceSlider.value);
	}

	/// <summary>
	/// Turning Pin1 to 90 and then 180 still counts it once. A 60-degree tilt counts and a
	/// 20-degree tilt doesn't, giving 2, and a counted pin plays its sound. In darts, a zone hit
	/// before the throw scores 0. After the throw, the 50 zone hit first is kept over the 100 zone
	/// hit after it.
	/// </summary>
	[Fact]
	public void PinsCountOnceEachAndDartsScoreTheFirstZone() {
		StartRide(1);
		RideAndThrow();
		Run("turn Pin1 90 0 0", "turn Pin2 0 0 60", "turn Pin3 20 0 0", "turn Pin1 180 0 0", "wait 0.1");
		Assert.Equal("2", Panels.ValueText.text);
		Assert.True(GameObject.Find("Pin1").GetComponent<AudioSource>().isPlaying);

		StartRide(3);
		Run("GameManager.GameStart", "wait 7", "hit Darts25 Player");
		Assert.Equal(0, GameManager.dartsScore);
		Run("GameManager.BikeThrottle 1", "wait 2", "hit Ball Player", "wait 0.1", "hit Darts50 Player", "hit Darts100 Player", "wait 0.1");
		Assert.Equal("50", Panels.ValueText.text);
	}

	/// <summary>
	/// Setting the slider to 50 gives the full push. The listed yaw and pitch turns add up to a
	/// flip bonus of 270. The height stays between 0.1 and 2 and shows with two decimals. The net
	/// freezes both the rider's position and the distance. The recorded distance is longer than the
	/// straight ground line from throw to catch, and the caught rider is above 0.5.
	/// </summary>
	[Fact]
	public void TheFlightWritesDistanceHeightAndFlipBonusUntilTheNetCatchesIt() {
		StartRide(4);
		RideAndThrow();
		Vector3 from = Player.transform.position;
		Panels.afterPanel.forceSlider.value = 50;
		Run("GameManager.GiveForceToPlayer", "turn Player 0 90 0", "turn Player 0 180 0", "turn Player 0 0 0", "turn Player 90 0 0", "turn Player 180 0 0", "turn Player -90 0 0", "wait 0.2");
		Assert.Equal(270f, GameManager.myBonus, 1);
		Assert.InRange(GameManager.highMeter, 0.1f, 2f);
		Assert.Equal(GameManager.highMeter.ToString("F2") + " m", Panels.ValueText.text);
		Run("hit Net Player");
		Vector3 caught = Player.transform.position;
		float distance = GameManager.distanceMeter;
		Run("wait 1");
		Assert.Equal(caught, Player.transform.position);
		Assert.Equal(distance, GameManager.distanceMeter);
		Assert.True(distance > new Vector3(caught.x - from.x, 0, caught.z - from.z).magnitude);
		Assert.True(caught.y > 0.5f);
	}

	/// <summary>
	/// Entering the ring before the throw scores nothing; after the throw it scores 300. A coin
	/// gives the thrown rider no popup. Before the throw, coin 2 pops +500, plays its sound and
	/// hides its mesh. It is removed between 2.9 and 3.1 s after the rider leaves it.
	/// </summary>
	[Fact]
	public void TheRingScoresTheThrownRiderAndCoinsPopUpAndGo() {
		StartRide(5);
		Run("GameManager.GameStart", "wait 7", "enter Ring Player");
		Assert.Equal(0, GameManager.ringScore);
		Run("GameManager.BikeThrottle 1", "wait 2", "hit Ball Player", "enter Ring Player", "wait 0.1");
		Assert.Equal("300", Panels.ValueText.text);
		Assert.DoesNotContain("HUD", Output("enter Coin1 Player"));

		StartRide(4);
		Run("GameManager.GameStart", "wait 7");
		Assert.Contains("HUD: +500", Output("enter Coin2 Player"));
		GameObject coin = GameObject.Find("Coin2");
		Assert.True(coin.GetComponent<AudioSource>().isPlaying);
		Assert.False(coin.GetComponent<CoinPickup>().mesh.activeSelf);
		Run("exit Coin2 Player", "wait 2.9");
		Assert.NotNull(GameObject.Find("Coin2"));
		Run("wait 0.2");
		Assert.Null(GameObject.Find("Coin2"));
	}

	/// <summary>
	/// Three fallen pins give a mode value of 3. The finish panel appears between 4.9 and 5.1 s
	/// after the hit. The score is 3 × 100 + speed - time, and unrecorded values show a dash. Round
	/// 1 is green, and the unplayed round 3 is faded to 0.2. NextRound resets the pins and attaches
	/// a new rider. One pin in round 2 and none in round 3 end the ride. Round 1 then turns yellow
	/// and the double button appears; the video doubles the total and hides the button.
	/// </summary>
	[Fact]
	public void ThreeRoundsFinishWithResultsAndADoubleByVideo() {
		StartRide(1);
		RideAndThrow();
		Run("turn Pin1 90 0 0", "turn Pin2 90 0 0", "turn Pin3 90 0 0", "wait 4.8");
		Assert.False(Panels.panelFinish.finishPrefab.activeSelf);
		Run("wait 0.2");
		GameManager.RoundPanel first = Ride.myRounds[0];
		Assert.True(Panels.panelFinish.finishPrefab.activeSelf);
		Assert.True(Panels.panelFinish.NextRoundButton.activeSelf);
		Assert.False(Panels.panelFinish.DoubleButton.activeSelf);
		Assert.Equal("3", first.ModeValue.text);
		Assert.Equal(300 + Number(first.SpeedValue.text) - Number(first.TimeValue.text), Number(first.ScoreValue.text), 0);
		Assert.Equal(" - ", first.BonusValue.text);
		Assert.Equal(" - ", Ride.myRounds[1].ScoreValue.text);
		Assert.Equal(Color.green, first.roundPanel.GetComponent<UnityEngine.UI.Image>().color);
		Assert.Equal(0.2f, Ride.myRounds[2].roundPanel.GetComponent<CanvasGroup>().alpha);
		Assert.Equal("1.0X", Panels.panelFinish.MultiplyValue.text);
		Assert.Equal(1, Ride.myPanels.panelFinish.finishPrefab.GetComponent<Animator>().GetInteger("Round"));
		GameObject thrown = Player;

		Run("GameManager.NextRound");
		Assert.Equal("2 / 3", Panels.RoundText.text);
		Assert.NotSame(thrown, Player);
		Assert.NotNull(Player.transform.parent);
		Assert.Equal(Quaternion.identity, GameObject.Find("Pin1").transform.rotation);
		RideAndThrow();
		Run("turn Pin1 90 0 0", "wait 5.1", "GameManager.NextRound");
		RideAndThrow();
		Run("wait 5.1");
		Assert.Equal("1", Ride.myRounds[1].ModeValue.text);
		Assert.Equal(" - ", Ride.myRounds[2].ModeValue.text);
		Assert.Equal(Color.yellow, first.roundPanel.GetComponent<UnityEngine.UI.Image>().color);
		Assert.True(Panels.panelFinish.DoubleButton.activeSelf);
		int total = GameManager.currentSumScore;
		Assert.Equal(total.ToString(), Panels.panelFinish.CurrentScoreValue.text);
		Run("GameManager.VideoDoubleScore");
		Assert.Equal((total * 2).ToString(), Panels.panelFinish.CurrentScoreValue.text);
		Assert.False(Panels.panelFinish.DoubleButton.activeSelf);
	}

	/// <summary>
	/// The weights are indexed by mode: 11 for mode 2, 25 for mode 3, 11 for mode 4 and 1 for mode
	/// 5; index 1's 100 matches bowling. Each run wipes the prefs, chooses Ranger and plays one
	/// round. The score is mode value × weight + speed - time; for example, 4 × 25 + 30 - 10 = 120.
	/// The total is the score times 1.1 cut to an integer, so 120 gives 132. The 1.1 multiplier
	/// stays set on the menu after exit.
	/// </summary>
	[Fact]
	public void EachModeScoresByItsOwnFormulaAndTheBikesMultiplier() {
		float[] weights = { 0, 100, 11, 25, 11, 1 };
		string[] actions = { "", "", "", "hit Darts25 Player", "", "enter Ring Player" };
		for (int mode = 2; mode <= 5; mode++) {
			PlayerPrefs.DeleteAll();
			Host.Launch();
			Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickRideButton", "MainMenuCSharp.ClickModeChoose " + mode, "MainMenuCSharp.ClickModeStart");
			RideAndThrow();
			Panels.afterPanel.forceSlider.value = 50;
			Run("GameManager.GiveForceToPlayer", actions[mode], "wait 5");
			GameManager.RoundPanel round = Ride.myRounds[0];
			float score = Number(round.ModeValue.text) * weights[mode] + Number(round.SpeedValue.text) - Number(round.TimeValue.text);
			Assert.Equal(score, Number(round.ScoreValue.text), 0);
			Assert.Equal("1.1X", Panels.panelFinish.MultiplyValue.text);
			Assert.Equal((int)(score * 1.1f), GameManager.currentSumScore, 1f);
		}
		Run("GameManager.GameExit");
		Assert.Equal(1.1f, MainMenuCSharp.MultiplyMotor);
	}

	/// <summary>
	/// After the third round, NextRound still raises the counter to 4. The text stays at 3 / 3, and
	/// no new rider is attached.
	/// </summary>
	[Fact]
	public void RoundsStopAfterTheThird() {
		StartRide(1);
		for (int round = 1; round <= 3; round++) {
			RideAndThrow();
			Run("wait 5.1", "GameManager.NextRound");
		}
		Assert.Equal(4, GameManager.round);
		Assert.Equal("3 / 3", Panels.RoundText.text);
		Assert.Null(Player.transform.parent);
	}

	/// <summary>
	/// Restart banks the total as coins, stores it as the distance best along with its meters,
	/// shows an interstitial and reloads level 2. The reload resets the round, the ragdoll, the
	/// rider and the camera. Exit adds the second total and loads the menu, whose coins show with
	/// separators and whose mode panel shows the larger of each best. Starting and exiting straight
	/// away adds no coins.
	/// </summary>
	[Fact]
	public void RestartBanksCoinsAndBestsThenExitShowsThemInTheMenu() {
		StartRide(2);
		RideAndThrow();
		Run("GameManager.GiveForceToPlayer", "wait 5");
		int total = GameManager.currentSumScore;
		float meters = GameManager.distanceMeter;
		Assert.Contains("interstitial", Output("GameManager.GameRestart"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(total, DBManager.GetFunds("MyMoney"));
		Assert.Equal(total, PlayerPrefs.GetInt("DistanceScore", 0));
		Assert.Equal(meters, PlayerPrefs.GetFloat("DistanceMeter", 0), 3);
		Assert.Equal("1 / 3", Panels.RoundText.text);
		Assert.False(RagdollCreator.isRagdoll);
		Assert.NotNull(Player.transform.parent);
		Assert.False(BikeCamera.isStopCamera);

		RideAndThrow();
		Run("wait 5");
		int second = GameManager.currentSumScore;
		float secondMeters = GameManager.distanceMeter;
		Run("GameManager.GameExit");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(total + second, DBManager.GetFunds("MyMoney"));
		Assert.Equal((total + second).ToString("N0"), Menu.panelTop.scoreText.text);
		Run("MainMenuCSharp.ClickRideButton", "MainMenuCSharp.ClickModeChoose 2");
		Assert.Equal("Best Score: " + Math.Max(total, second), Menu.panelMode.HighscoreText.text);
		Assert.Equal("Best: " + Math.Max(meters, secondMeters).ToString("F2") + " m", Menu.panelMode.BestMeterText.text);
		Run("MainMenuCSharp.ClickModeStart", "GameManager.GameExit");
		Assert.Equal(total + second, DBManager.GetFunds("MyMoney"));
	}

	/// <summary>
	/// A stored best above the total is kept, and it is what the finish panel shows. With no best
	/// stored, the current total is shown as the best.
	/// </summary>
	[Fact]
	public void OnlyAHigherTotalReplacesTheBestAndTheBestShownIsTheOldOne() {
		PlayerPrefs.SetInt("BowlingScore", 99999);
		StartRide(1);
		RideAndThrow();
		Run("wait 5");
		Assert.Equal("99999", Panels.panelFinish.BestScoreValue.text);
		Run("GameManager.GameExit");
		Assert.Equal(99999, PlayerPrefs.GetInt("BowlingScore", 0));

		PlayerPrefs.DeleteKey("BowlingScore");
		StartRide(1);
		RideAndThrow();
		Run("wait 5");
		Assert.Equal(Panels.panelFinish.CurrentScoreValue.text, Panels.panelFinish.BestScoreValue.text);
	}

	/// <summary>
	/// Escape on the loading panel doesn't pause. During the ride, escape pauses with time at 0 and
	/// hides the controls. Music, sound and tilt changes made while paused take effect on resume
	/// and are saved. Escape on the finish panel doesn't pause, and tilt control carries into the
	/// next round.
	/// </summary>
	[Fact]
	public void PauseAndResumeKeepTheSettingsChosen() {
		StartRide(1);
		Run("key escape");
		Assert.False(Panels.panelPause.pausePrefab.activeSelf);
		Assert.True(Panels.loadingPanel.LoadingPrefab.activeSelf);
		Run("GameManager.TurnOffGUI", "GameManager.GameStart", "wait 7", "key escape");
		Assert.True(Panels.panelPause.pausePrefab.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Panels.ButtonController.activeSelf);
		Run("GameManager.DisableMusicButton", "GameManager.DisableSoundButton", "GameManager.SetTiltControl");
		Assert.True(Camera.main.GetComponent<AudioSource>().mute);
		Assert.Equal(1, Ride.target.GetComponent<BikeControl>().MobileControl);
		Run("GameManager.GameResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Panels.AccelerationController.activeSelf);
		Assert.False(Panels.panelPause.pausePrefab.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("MusicActive", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("AudioActive", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("ControlMode", 0));

		Run("hit Ball Player", "wait 5.1", "key escape");
		Assert.True(Panels.panelFinish.finishPrefab.activeSelf);
		Assert.False(Panels.panelPause.pausePrefab.activeSelf);
		Run("GameManager.NextRound");
		Assert.Equal(1, Ride.target.GetComponent<BikeControl>().MobileControl);
	}

	/// <summary>
	/// At 4.5 s the countdown shows 2. Three paused seconds leave it at 2, and two more seconds
	/// after resume reach Go.
	/// </summary>
	[Fact]
	public void PausingDuringTheCountdownHoldsIt() {
		StartRide(1);
		Run("GameManager.GameStart", "wait 4.5", "GameManager.GamePause", "wait 3");
		Assert.Equal("2", Panels.countdownText.text);
		Run("GameManager.GameResume", "wait 2");
		Assert.Equal("Go", Panels.countdownText.text);
	}

	/// <summary>
	/// Capture writes Screenshot.png to the working folder, and its first four bytes are checked
	/// against the start of the PNG signature. The file is removed before and after the test.
	/// </summary>
	[Fact]
	public void ScreenCaptureWritesAnImage() {
		File.Delete("Screenshot.png");
		StartRide(1);
		Run("GameManager.ScreenCapture");
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes("Screenshot.png").Take(4));
		File.Delete("Screenshot.png");
	}
}
