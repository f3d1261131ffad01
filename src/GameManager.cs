/*
 * Runs one ride level of a motorbike game: it spawns the chosen bike, sets up one of five
 * challenge modes and a random sky, counts the player in, tracks speed and time, and once the
 * rider turns ragdoll shows a force slider and then a per-round result table. Awake and
 * AgainStartLevel both run Init and then SetSettingPanelDefaultValues with time frozen. GameStart
 * launches the Countdown coroutine and unfreezes time, and Countdown raises gameRun and reveals
 * the controls. Update schedules GameFinish once RagdollCreator.isRagdoll is set. FillResultValue
 * stores the round into one of three slot sets and totals them, and NextRound replays the level up
 * to maxRound. Public statics such as round and the per-mode meters can be written by other
 * scripts and outlive a scene reload, so GameRestart and GameExit reset round and bank the total
 * through SaveAllValue before loading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using DarkArtsStudios.ScreenshotCreator;
using UnityEngine.Advertisements;
using SIS;

public class GameManager : MonoBehaviour{
	/// <summary>
	/// Cleared by Init and NextRound and raised by Countdown on its "2" beat. While it is false and
	/// time runs, Update pans the intro camera; while it is true, FixedUpdate adds to myTime.
	/// </summary>
	public static bool gameRun = false;
	/// <summary>
	/// Run total after the multiplier, rebuilt by FillResultValue, doubled by VideoDoubleScore and
	/// added to funds and the per-mode best by SaveAllValue.
	/// </summary>
	public static int currentSumScore;
	/// <summary>
	/// Seconds, in scaled time, from the ragdoll flag rising to GameFinish; Update passes it to
	/// Invoke.
	/// </summary>
	[HideInInspector]public static int FinishTime = 5;
	int maxRound = 3;
	/// <summary>
	/// One-based round counter. Being static it survives Application.LoadLevel, which is why
	/// GameRestart and GameExit set it back to 1 themselves.
	/// </summary>
	public static int round = 1;

	GameObject startPosition;
	[HideInInspector]public GameObject target;
	/// <summary>
	/// Static reference that NextRound disables and untags and that GiveForceToPlayer pushes;
	/// nothing in this class assigns it, so GiveForceToPlayer checks it for null.
	/// </summary>
	[HideInInspector]public static BikeAnimation playerAnimation;

	public GameObject skidmarks_obj;
	public GameObject rainParticle;
	public GameObject[] motorbikes;
	/// <summary>
	/// Prefab index into motorbikes, read from the "MotorChoosed" pref each time Init runs.
	/// </summary>
	int currentBike;
	BikeControl BikeScript;

	public Material[] skyboxes;
	public Transform[] lights;
	public RoundPanel[] myRounds;
	public Panels myPanels;
	public TachoMeter tachometer;
	int gearst;
	float speed;
	/// <summary>
	/// Needle angle derived from engine RPM in FixedUpdate; the start value equals the lower clamp
	/// bound.
	/// </summary>
	float thisAngle = -150;

	int controlMode;
	Vector3 lastVector;
	float distance;

	/// <summary>
	/// Selected mode, 1 to 5, read from the "GameMode" pref. Every mode switch in this class
	/// branches on it, and any other value matches no case.
	/// </summary>
	int modeTemp = 1;
	/// <summary>
	/// Scene objects for one mode: a root object, a set of ramp variants of which Init turns on one
	/// at random, and the start and end points of the intro camera pan. The other four mode classes
	/// below use the same layout.
	/// </summary>
	[System.Serializable] public class BowlingMode{
		public GameObject bowlingMode;
		public GameObject[] bowlingRamps;
		public Transform bowlingStart;
		public Transform bowlingEnd;
	}
	public BowlingMode myBowlingMode;
	/// <summary>
	/// Mode results that Init zeroes at every start and FillResultValue copies into the round
	/// slots; being public statics, other scripts can fill them during the ride.
	/// </summary>
	public static int bowlingKegel = 0;
	[System.Serializable] public class DistanceMode{
		public GameObject distanceMode;
		public GameObject[] distanceRamps;
		public Transform distanceStart;
		public Transform distanceEnd;
	}
	public DistanceMode myDistanceMode;
	public static float distanceMeter = 0;
	public static int distanceScore = 0;
	
	[System.Serializable] public class DartsMode{
		public GameObject dartsMode;
		public GameObject[] dartsRamps;
		public Transform dartsStart;
		public Transform dartsEnd;
	}
	public DartsMode myDartsMode;
	public static int dartsScore = 0;
	[System.Serializable] public class HighMode{
		public GameObject highMode;
		public GameObject[] highRamps;
		public Transform highStart;
		public Transform highEnd;
	}
	public HighMode myHighMode;
	public static float highMeter = 0;
	public static int highScore = 0;

	[System.Serializable] public class RingMode{
		public GameObject ringMode;
		public GameObject[] ringRamps;
		public Transform ringStart;
		public Transform ringEnd;
	}
	public RingMode myRingMode;
	public static int ringScore = 0;
	

	//Test
	public Text modeTextTemp;
	public Text TimeValueTemp;
	float maxSpeed = 0;
	float myTime = -1;
	/// <summary>
	/// Flip bonus for the current round. FillResultValue takes its absolute value, so a negative
	/// total still counts as a positive bonus.
	/// </summary>
	public static float myBonus = 0;



	//Slider

	bool isSliderIncreasing;
	/// <summary>
	/// Value the force slider is moving toward, either 0 or 100, flipped by FixedUpdate at each end
	/// of the sweep.
	/// </summary>
	int sliderTarget;
	[System.Serializable] public class AfterPanel{
		public GameObject forceButton;
		public Slider forceSlider;
	}
	/// <summary>
	/// One-shot latches reset by Init: onceYeehaw guards the after-panel sound, onceFinish makes
	/// sure GameFinish is scheduled a single time, and isSliderMoving stops the sweep once force is
	/// given.
	/// </summary>
	bool onceYeehaw = true;
	bool onceFinish = true;
	bool isSliderMoving = true;

	//High Scores
	float SCORE_1, SCORE_2, SCORE_3;
	float BONUS_1, BONUS_2, BONUS_3;
	float TIME_1, TIME_2, TIME_3;
	float MAXSPEED_1, MAXSPEED_2, MAXSPEED_3;
	float HIGHMETER_1, HIGHMETER_2, HIGHMETER_3;
	float DISTANCEMETER_1, DISTANCEMETER_2, DISTANCEMETER_3;
	int BOWLINGKEGEL_1, BOWLINGKEGEL_2, BOWLINGKEGEL_3;
	
	int DARTSSCORE_1, DARTSSCORE_2, DARTSSCORE_3;
	int RINGSCORE_1, RINGSCORE_2, RINGSCORE_3;

	void Awake(){
		//Ads
		if (DBManager.isPurchased ("no_ads")) {
			myPanels.DinamicPanel.GetComponent<Animator>().enabled = true;
			myPanels.DinamicPanel.GetComponent<Animator>().Play("gameDinamicAds");
		}


		// A new ride level starts its total at 0; Next Round keeps it, as it runs Init alone.
		currentSumScore = 0;
		Init();
		SetSettingPanelDefaultValues ();
		// Frozen time keeps physics and the scaled waits in Countdown on hold until GameStart sets
		// the scale back to 1. Muting here overrides the volume just applied by
		// SetSettingPanelDefaultValues, and Countdown restores it.
		Time.timeScale = 0;
		AudioListener.volume = 0;



	}
	public void AgainStartLevel(){
		// As in Awake, Init spawns the new bike before the control setters write into it.
		Init ();
		SetSettingPanelDefaultValues ();
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}
	/// <summary>
	/// Prepares a fresh attempt: zeroes the round results and latches, hides all panels, spawns the
	/// bike, points the camera at it, and then lays out the mode scene and a random sky.
	/// currentSumScore and round are left alone so NextRound can carry them on.
	/// </summary>
	void Init(){
		bowlingKegel = 0;
		dartsScore = 0;
		distanceMeter = 0;
		distanceScore = 0;
		highScore = 0;
		highMeter = 0;
		ringScore = 0;
		maxSpeed = 0;

		myTime = 0;
		myBonus = 0;

		isSliderMoving = true;
		onceYeehaw = true;
		gameRun = false;
		onceFinish = true;
		// Shows progress such as "2 / 3"; maxRound is read before the mode switch below resets it,
		// and every case sets it back to 3.
		myPanels.RoundText.text = round + " / " + maxRound;

		TurnOffGUI ();
		currentBike = PlayerPrefs.GetInt ("MotorChoosed", 0);
		controlMode = PlayerPrefs.GetInt ("ControlMode", 0);
		
		// The spawn point is looked up by tag on each call; a scene without a "StartPosition"
		// object makes the next line fail.
		startPosition = GameObject.FindGameObjectWithTag ("StartPosition");

		// Spawns the chosen prefab at the spawn point; BikeScript is taken from this new instance,
		// so the control setters and FixedUpdate always act on the latest bike.
		target = (GameObject)Instantiate (motorbikes [currentBike], startPosition.transform.position, startPosition.transform.rotation);
		BikeScript = target.GetComponent<BikeControl>();

		// The follow camera needs the target, its BikeControl and Rigidbody; its view mode is
		// copied from the bike's own settings.
		Camera.main.GetComponent<BikeCamera>().target = target.transform;
		Camera.main.GetComponent<BikeCamera>().bikeScript = target.GetComponent<BikeControl>();
		Camera.main.GetComponent<BikeCamera>().myRigidbody = target.GetComponent<Rigidbody>();
		Camera.main.GetComponent<BikeCamera>().cameraSwitchView = Camera.main.GetComponent<BikeCamera> ().bikeScript.bikeSetting.cameraSwitchView;

		lastVector = startPosition.transform.position;
		int QualityValue = PlayerPrefs.GetInt("QualitySettings", 1);
		// Skid marks are shown only at quality level 3; every other level, including the default
		// of 1, hides them.
		if (QualityValue == 3) {
			skidmarks_obj.SetActive(true);
		}
		else {
			skidmarks_obj.SetActive(false);
		}

		//Mode Setting
		modeTemp = PlayerPrefs.GetInt ("GameMode", 1);
		SetLoadingPanel (modeTemp);

		// Each case puts the camera at the mode's start point for the intro pan, hides every ramp
		// and then turns on one of indices 0, 1 or 2, since the integer Random.Range excludes its
		// upper bound. It activates only its own mode root, and labels the debug text.
		switch (modeTemp) {
		case 1:
			maxRound = 3;
			Camera.main.transform.position = myBowlingMode.bowlingStart.position;
			for (int i = 0; i < myBowlingMode.bowlingRamps.Length; i++) {
				myBowlingMode.bowlingRamps [i].SetActive (false);
			}
			myBowlingMode.bowlingRamps [UnityEngine.Random.Range (0, 3)].SetActive (true);

			myBowlingMode.bowlingMode.SetActive (true);
			myDistanceMode.distanceMode.SetActive (false);
			myDartsMode.dartsMode.SetActive (false);
			myHighMode.highMode.SetActive (false);
			myRingMode.ringMode.SetActive (false);

			modeTextTemp.text = "BOWLING";
			break;
		case 2:
			maxRound = 3;
			Camera.main.transform.position = myDistanceMode.distanceStart.position;
			for (int i = 0; i < myDistanceMode.distanceRamps.Length; i++) {
				myDistanceMode.distanceRamps [i].SetActive (false);
			}

			myDistanceMode.distanceRamps [UnityEngine.Random.Range (0, 3)].SetActive (true);
			myBowlingMode.bowlingMode.SetActive (false);
			myDistanceMode.distanceMode.SetActive (true);
			myDartsMode.dartsMode.SetActive (false);
			myHighMode.highMode.SetActive (false);
			myRingMode.ringMode.SetActive (false);

			modeTextTemp.text = "DISTANCE";
			break;
		case 3:
			maxRound = 3;
			Camera.main.transform.position = myDartsMode.dartsStart.position;
			for (int i = 0; i < myDartsMode.dartsRamps.Length; i++) {
				myDartsMode.dartsRamps [i].SetActive (false);
			}

			myDartsMode.dartsRamps [UnityEngine.Random.Range (0, 3)].SetActive (true);
			myBowlingMode.bowlingMode.SetActive (false);
			myDistanceMode.distanceMode.SetActive (false);
			myDartsMode.dartsMode.SetActive (true);
			myHighMode.highMode.SetActive (false);
			myRingMode.ringMode.SetActive (false);

			modeTextTemp.text = "DARTS";
			break;
		case 4:
			maxRound = 3;
			Camera.main.transform.position = myHighMode.highStart.position;
			for (int i = 0; i < myHighMode.highRamps.Length; i++) {
				myHighMode.highRamps [i].SetActive (false);
			}

			myHighMode.highRamps [UnityEngine.Random.Range (0, 3)].SetActive (true);
			myBowlingMode.bowlingMode.SetActive (false);
			myDistanceMode.distanceMode.SetActive (false);
			myDartsMode.dartsMode.SetActive (false);
			myHighMode.highMode.SetActive (true);
			myRingMode.ringMode.SetActive (false);

			modeTextTemp.text = "HIGH";
			break;
		case 5:
			maxRound = 3;
			Camera.main.transform.position = myRingMode.ringStart.position;
			for (int i = 0; i < myRingMode.ringRamps.Length; i++) {
				myRingMode.ringRamps [i].SetActive (false);
			}

			myRingMode.ringRamps [UnityEngine.Random.Range (0, 3)].SetActive (true);
			myBowlingMode.bowlingMode.SetActive (false);
			myDistanceMode.distanceMode.SetActive (false);
			myDartsMode.dartsMode.SetActive (false);
			myHighMode.highMode.SetActive (false);
			myRingMode.ringMode.SetActive (true);

			modeTextTemp.text = "RING";
			break;
	
		}
		// A long view and distant fog for the intro pan; Countdown halves these (far clip 200, fog
		// 100 to 200) at the moment the ride starts.
		Camera.main.farClipPlane = 400;
		RenderSettings.fogStartDistance = 200;
		RenderSettings.fogEndDistance = 400;

		// The integer Random.Range yields 0 to 3, so each of the four skies is equally likely.
		// Every case lights exactly one of the four lights, sets the matching skybox and fog
		// colour, and only case 3 turns on rain.
		int skyIndex = UnityEngine.Random.Range (0, 4);
		switch(skyIndex){
		case 0 : 
			RenderSettings.skybox = skyboxes [0];
			lights [0].gameObject.SetActive (true);
			lights [1].gameObject.SetActive (false);
			lights [2].gameObject.SetActive (false);
			lights [3].gameObject.SetActive (false);
			rainParticle.SetActive(false);
			RenderSettings.fogColor = new Color (0.7411765f, 0.8156863f, 0.9137255f);
			break;
		case 1 : 
			lights [0].gameObject.SetActive (false);
			lights [1].gameObject.SetActive (true);
			lights [2].gameObject.SetActive (false);
			lights [3].gameObject.SetActive (false);
			RenderSettings.skybox = skyboxes [1];
			rainParticle.SetActive(false);
			RenderSettings.fogColor = new Color (41/255f, 36/255f, 33/255f);
			break;
		case 2 : 
			lights [0].gameObject.SetActive (false);
			lights [1].gameObject.SetActive (false);
			lights [2].gameObject.SetActive (true);
			lights [3].gameObject.SetActive (false);
			RenderSettings.skybox = skyboxes [2];
			rainParticle.SetActive(false);
			RenderSettings.fogColor = new Color (21/255f, 29/255f, 41/255f);
			break;
		case 3 : 
			lights [0].gameObject.SetActive (false);
			lights [1].gameObject.SetActive (false);
			lights [2].gameObject.SetActive (false);
			lights [3].gameObject.SetActive (true);
			RenderSettings.skybox = skyboxes [3];
			rainParticle.SetActive(true);
			RenderSettings.fogColor = new Color (185/255f, 185/255f, 185/255f);
			break;
		}


	}

	/// <summary>
	/// Runs the start sequence in scaled time, so it only advances once GameStart has set the time
	/// scale to 1. Timing from the start: sound returns at 0.4 s, "3" at 3.4 s, "2" plus gameRun at
	/// 4.4 s, "1" at 5.4 s, "Go" plus the controls at 6.4 s, and the text hides at 7.4 s.
	/// </summary>
	IEnumerator Countdown(){
		yield return new WaitForSeconds (0.4f);
		int sound = PlayerPrefs.GetInt ("AudioActive", 0);
		// Volume is 0 or 1 straight from the stored sound switch, undoing the mute set in Awake or
		// AgainStartLevel.
		AudioListener.volume = sound;
		yield return new WaitForSeconds (3);
		myPanels.countdownText.text = "3";
		SoundManager.instance.PlaySound ("3", true);
		myPanels.countdownObject.SetActive (true);
		yield return new WaitForSeconds (1);

		// The label is hidden and shown again around each digit change.
		myPanels.countdownObject.SetActive (false);
		myPanels.countdownText.text = "2";
		SoundManager.instance.PlaySound ("2", true);
		myPanels.countdownObject.SetActive (true);
		// The ride clock starts here, two beats before "Go": myTime counts from the "2" beat, and
		// Update stops the intro pan.
		gameRun = true;
		Camera.main.farClipPlane = 200;
		RenderSettings.fogStartDistance = 100;
		RenderSettings.fogEndDistance = 200;

		yield return new WaitForSeconds (1);

		myPanels.countdownObject.SetActive (false);
		myPanels.countdownText.text = "1";
		SoundManager.instance.PlaySound ("1", true);
		myPanels.countdownObject.SetActive (true);
		yield return new WaitForSeconds (1);

		myPanels.countdownObject.SetActive (false);
		myPanels.countdownText.text = "Go";
		SoundManager.instance.PlaySound ("Go", true);
		myPanels.countdownObject.SetActive (true);
		TurnOnGUI ();
		yield return new WaitForSeconds (1);

		myPanels.countdownObject.SetActive (false);
		
	}

	/// <summary>
	/// Runs every physics step: it reads the bike's RPM, gear and speed, keeps the peak speed,
	/// advances the ride timer, drives the after-ride force slider once the rider is ragdolled, and
	/// refreshes the tachometer.
	/// </summary>
	void FixedUpdate(){
		
		// Example: 3000 RPM gives 3000/20 - 180 = -30 degrees, and 6000 RPM gives 120. Anything
		// past 6600 RPM is clamped to 150.
		thisAngle = ((BikeScript.motorRPM / 20) - 180);
		thisAngle = Mathf.Clamp(thisAngle, -150, 150);
		gearst = BikeScript.currentGear;
		speed = BikeScript.speed;
		if (maxSpeed < speed) {
			maxSpeed = speed;
		}
		if (!RagdollCreator.isRagdoll && gameRun) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so myTime sums physics
			// steps only while riding and not yet ragdolled.
			myTime += Time.deltaTime;
		}
		if (RagdollCreator.isRagdoll) {
			
			// The panel setup repeats each step until this object's AudioSource is silent. Only
			// then is the sound played and the latch cleared, so a sound already playing delays
			// the "Yeehaw" rather than overlapping it.
			if (onceYeehaw) {
				TurnOffGUI ();
				myPanels.myAfterPanel.SetActive (true);
				myPanels.afterPanel.forceButton.SetActive (true);
				if (!GetComponent<AudioSource> ().isPlaying) {
					onceYeehaw = false;
					SoundManager.instance.PlaySound ("Yeehaw", true);
				}
			}
			// Ping-pong logic: the direction turns at the slider's maxValue or at 0, and
			// sliderTarget follows the direction. Recomputing it every step keeps the sweep going
			// indefinitely.
			if (isSliderIncreasing) {
				if (myPanels.afterPanel.forceSlider.value >= myPanels.afterPanel.forceSlider.maxValue) {
					isSliderIncreasing = false;
					sliderTarget = 0;
				} else {
					isSliderIncreasing = true;
					sliderTarget = 100;
				}

			} else {
				if (myPanels.afterPanel.forceSlider.value <= 0) {
					isSliderIncreasing = true;
					sliderTarget = 100;
				} else {
					isSliderIncreasing = false;
					sliderTarget = 0;
				}
			}
			if (isSliderMoving) {
				// Moves at 150 units per scaled second. With a 0.02 s step that is 3 units a step,
				// so a full 0 to 100 sweep takes about 0.67 s. SlowTimeDown also slows the sweep.
				myPanels.afterPanel.forceSlider.value = Mathf.MoveTowards (myPanels.afterPanel.forceSlider.value, sliderTarget, Time.deltaTime * 150);

			}
			// Shows the live result of the ride in the mode's format: whole numbers for pins,
			// darts and rings, two decimals plus " m" for distance and height.
			myPanels.ValueText.gameObject.SetActive(true);
			switch (modeTemp) {
			case 1:
				myPanels.ValueText.text = bowlingKegel.ToString ("F0");
				break;
			case 2:
				myPanels.ValueText.text = distanceMeter.ToString ("F2") + " m";
				break;
			case 3:
				myPanels.ValueText.text = dartsScore.ToString ("F0");
				break;
			case 4:
				myPanels.ValueText.text = highMeter.ToString ("F2") + " m";
				break;
			case 5:
				myPanels.ValueText.text = ringScore.ToString ("F0");
				break;
			}
		
		}
	
		TimeValueTemp.text = myTime.ToString ("F1");
		tachometer.nitroPower.value = BikeScript.powerShift;
		// The bar fills in proportion to speed over 150: 75 gives 0.5. The int cast truncates the
		// readout, so 42.9 shows as "42".
		tachometer.tachometerSlider.value = (speed/150);
		tachometer.SpeedText.text = string.Empty + (int)speed;

	}

	void Update(){
		// The intro pan only runs after GameStart has unfrozen time and before Countdown sets
		// gameRun. Lerp by deltaTime covers a fixed share of the remaining gap each frame, so the
		// camera eases in: at 60 fps about 1/60 of the gap per frame.
		if (!gameRun && Time.timeScale > 0.1f) {
			switch (modeTemp) {
			case 1:
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, myBowlingMode.bowlingEnd.transform.position, Time.deltaTime);
				break;
			case 2:
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, myDistanceMode.distanceEnd.transform.position, Time.deltaTime);
				break;
			case 3:
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, myDartsMode.dartsEnd.transform.position, Time.deltaTime);
				break;
			case 4:
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, myHighMode.highEnd.transform.position, Time.deltaTime);
				break;	
			case 5:
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, myRingMode.ringEnd.transform.position, Time.deltaTime);
				break;
			}
		}
			

		// Escape does not pause over the loading, finish or force panel: the pause would hide it and
		// resume would not bring it back.
		if (Input.GetKeyDown (KeyCode.Escape) && !myPanels.loadingPanel.LoadingPrefab.activeSelf && !myPanels.panelFinish.finishPrefab.activeSelf && !myPanels.myAfterPanel.activeSelf) {
			GamePause ();
		}

		// Schedules the finish a single time per ride; without the latch, Invoke would be queued
		// again every frame while the ragdoll flag stays set. Invoke runs on scaled time, so a
		// pause delays the finish.
		if (RagdollCreator.isRagdoll && onceFinish) {
		
			Invoke ("GameFinish", FinishTime);
			onceFinish = false;
		}
	}


	//----------------------------------------------------------  SLOW TIME  ----------------------------------------------
	public void SlowTimeDown(){
		// The same global scale gates the intro pan in Update (above 0.1) and the Countdown and
		// finish delays, so slow motion stretches all of them.
		Time.timeScale = .3f;
	}
	//----------------------------------------------------------  SLOW TIME  ----------------------------------------------
	public void SlowTimeUp(){
		Time.timeScale = 1f;
		
	}
	//----------------------------------------------------------  SCREEN CAPTURE  ----------------------------------------------

	public void ScreenCapture(){
		Application.CaptureScreenshot ("Screenshot.png");
	}


	//----------------------------------------------------------  LOADING  ----------------------------------------------

	public void SetLoadingPanel(int mode){
		myPanels.loadingPanel.LoadingPrefab.SetActive(true);
		switch (mode) {
		case 0:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.blueTemp;
			myPanels.loadingPanel.LoadingText.text = "LOADING...";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Stop();
			myPanels.loadingPanel.ModeText.text = string.Empty;
			myPanels.loadingPanel.MissionImage2.SetActive(false);
			myPanels.loadingPanel.MissionText.SetActive(false);
			myPanels.loadingPanel.MissionImage.SetActive(false);
			myPanels.loadingPanel.TapToStartButton.SetActive(false);
			
			break;
		case 1:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.greenTemp;
			myPanels.loadingPanel.LoadingText.text = "TAP TO START";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Play("pulse");
			myPanels.loadingPanel.ModeText.text = "BOWLING MODE";
			myPanels.loadingPanel.MissionImage.SetActive(true);
			myPanels.loadingPanel.MissionImage.GetComponent<Image>().sprite = myPanels.loadingPanel.missionSprites[0];
			myPanels.loadingPanel.MissionImage2.SetActive(true);
			myPanels.loadingPanel.MissionText.SetActive(true);
			myPanels.loadingPanel.TapToStartButton.SetActive(true);
			myPanels.loadingPanel.TipsText.text = "• Hit the all pins\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
			break;
		case 2:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.greenTemp;
			myPanels.loadingPanel.LoadingText.text = "TAP TO START";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Play("pulse");
			myPanels.loadingPanel.ModeText.text = "LONG JUMP MODE";
			myPanels.loadingPanel.MissionImage.SetActive(true);
			myPanels.loadingPanel.MissionImage.GetComponent<Image>().sprite = myPanels.loadingPanel.missionSprites[1];
			myPanels.loadingPanel.MissionImage2.SetActive(true);
			myPanels.loadingPanel.MissionText.SetActive(true);
			myPanels.loadingPanel.TapToStartButton.SetActive(true);
			myPanels.loadingPanel.TipsText.text = "• Fly as far as you can\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
			break;
		case 3:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.greenTemp;
			myPanels.loadingPanel.LoadingText.text = "TAP TO START";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Play("pulse");
			myPanels.loadingPanel.ModeText.text = "DARTS MODE";
			myPanels.loadingPanel.MissionImage.SetActive(true);
			myPanels.loadingPanel.MissionImage.GetComponent<Image>().sprite = myPanels.loadingPanel.missionSprites[2];
			myPanels.loadingPanel.MissionImage2.SetActive(true);
			myPanels.loadingPanel.MissionText.SetActive(true);
			myPanels.loadingPanel.TapToStartButton.SetActive(true);
			myPanels.loadingPanel.TipsText.text = "• Hit the best points\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
			break;
		case 4:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.greenTemp;
			myPanels.loadingPanel.LoadingText.text = "TAP TO START";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Play("pulse");
			myPanels.loadingPanel.ModeText.text = "HIGH JUMP MODE";
			myPanels.loadingPanel.MissionImage.SetActive(true);
			myPanels.loadingPanel.MissionImage.GetComponent<Image>().sprite = myPanels.loadingPanel.missionSprites[3];
			myPanels.loadingPanel.MissionImage2.SetActive(true);
			myPanels.loadingPanel.MissionText.SetActive(true);
			myPanels.loadingPanel.TapToStartButton.SetActive(true);
			myPanels.loadingPanel.TipsText.text = "• Fly as high as you can\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
			break;
		case 5:
			myPanels.loadingPanel.TipsText.text = string.Empty;
			myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.greenTemp;
			myPanels.loadingPanel.LoadingText.text = "TAP TO START";
			myPanels.loadingPanel.LoadingText.GetComponent<Animator>().Play("pulse");
			myPanels.loadingPanel.ModeText.text = "BASKETBALL MODE";
			myPanels.loadingPanel.MissionImage.SetActive(true);
			myPanels.loadingPanel.MissionImage.GetComponent<Image>().sprite = myPanels.loadingPanel.missionSprites[4];
			myPanels.loadingPanel.MissionImage2.SetActive(true);
			myPanels.loadingPanel.MissionText.SetActive(true);
			myPanels.loadingPanel.TapToStartButton.SetActive(true);
			myPanels.loadingPanel.TipsText.text = "• Throw basket\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
			break;
		}

	}
	//----------------------------------------------------------  FUNCTIONS  ----------------------------------------------
	public void BikeCameraSwitch(bool cameraSwitch){
		// Passes straight to the camera, which picks the next view itself; the bool argument does
		// not reach it.
		Camera.main.GetComponent<BikeCamera>().CameraSwitch();
	}
	//----------------------------------------------------------  Setting Panel  ----------------------------------------------
	public void SetSettingPanelDefaultValues(){

		int AudioValue = PlayerPrefs.GetInt("AudioActive", 0);
		// Volume is 1 only when the pref holds 1; any other stored value mutes.
		AudioListener.volume = AudioValue;
		if (AudioValue == 1) {
			EnableSoundButton();
		} else {
			DisableSoundButton();
		}

		int MusicValue = PlayerPrefs.GetInt("MusicActive", 0);
		if (MusicValue == 1) {
			EnableMusicButton();
		} else {
			DisableMusicButton();
		}

		int ControlMode = PlayerPrefs.GetInt("ControlMode", 0);
		if(ControlMode == 0){
			SetSimpleControl();
		}else{
			SetTiltControl();
		}
	}
	//---------------------------------------------------------  FUNCTIONS  ---------------------------------------------

	public void EnableSoundButton(){
		// Each button handler writes its pref first and then sets both toggles of its pair, so
		// exactly one of On and Off shows as selected.
		PlayerPrefs.SetInt("AudioActive", 1);
		myPanels.panelPause.soundOn.isOn = true;
		myPanels.panelPause.soundOff.isOn = false;
	}
	public void DisableSoundButton(){
		PlayerPrefs.SetInt("AudioActive", 0);
		myPanels.panelPause.soundOn.isOn = false;
		myPanels.panelPause.soundOff.isOn = true;
	}
	public void EnableMusicButton(){
		// Music is the camera's own AudioSource and is muted directly, while sound effects go
		// through AudioListener.volume, read from "AudioActive" in Countdown and GameResume.
		Camera.main.GetComponent<AudioSource> ().mute = false;
		PlayerPrefs.SetInt("MusicActive", 1);
		myPanels.panelPause.musicOn.isOn = true;
		myPanels.panelPause.musicOff.isOn = false;
	}
	public void DisableMusicButton(){
		Camera.main.GetComponent<AudioSource> ().mute = true;
		PlayerPrefs.SetInt("MusicActive", 0);
		myPanels.panelPause.musicOn.isOn = false;
		myPanels.panelPause.musicOff.isOn = true;
	}
	public void SetTiltControl(){
		PlayerPrefs.SetInt("ControlMode", 1);
		// The mode is written into the bike and the pref together, so TurnOnGUI, which re-reads
		// the pref, picks the matching on-screen controller when the controls return.
		BikeScript.MobileControl = 1;
		myPanels.panelPause.simpleControl.isOn = false;
		myPanels.panelPause.tiltControl.isOn = true;
	}
	public void SetSimpleControl(){
		PlayerPrefs.SetInt("ControlMode", 0);
		BikeScript.MobileControl = 0;
		myPanels.panelPause.simpleControl.isOn = true;
		myPanels.panelPause.tiltControl.isOn = false;
	}


	//----------------------------------------------------------
	public void GamePause(){
		// Pausing mutes, freezes physics and scaled timers, and hides all panels including the
		// controls; GameResume reverses all four steps.
		AudioListener.volume = 0;
		Time.timeScale = 0;
		TurnOffGUI ();
		myPanels.panelPause.pausePrefab.SetActive(true);
	}
	//////////////////////////////////////////////////////////////
	public void GameFinish(){
		// Only a round before maxRound gets a Next Round button; the final round shows the
		// double-score button instead. Example: round 2 of 3 offers Next Round, round 3 offers
		// doubling.
		if (round < maxRound) {
			myPanels.panelFinish.NextRoundButton.SetActive (true);
			myPanels.panelFinish.DoubleButton.SetActive (false);
		} else {
			myPanels.panelFinish.NextRoundButton.SetActive (false);
			myPanels.panelFinish.DoubleButton.SetActive (true);
		}
		AudioListener.volume = 0;
		TurnOffGUI ();
		// Results are filled in before the finish panel is shown, and the animator receives round
		// so it can play the matching round layout.
		FillResultValue ();
		myPanels.panelFinish.finishPrefab.SetActive (true);
		myPanels.panelFinish.finishPrefab.GetComponent<Animator>().SetInteger("Round", round);
	}

	//////////////////////////////// 
	public void GameRestart(){

		// round is static and would survive the reload, so it is reset here. SaveAllValue banks
		// currentSumScore before the scene reloads, and Awake then sets the total back to 0.
		BikeCamera.isStopCamera = false;
		round = 1;
		SetLoadingPanel (modeTemp);
		SaveAllValue ();
		
		myPanels.loadingPanel.LoadingText.color = myPanels.loadingPanel.blueTemp;
		myPanels.loadingPanel.LoadingText.text = "LOADING...";
		
		// The interstitial is requested only for players without the "no_ads" purchase, before the
		// scene reloads.
		if (!DBManager.isPurchased ("no_ads")) {
			Ads.GetInstance ().ShowInterstitialFirst ();
		}
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Advances to the next round within the same scene. It returns the bowling or darts pieces to
	/// their start through a broadcast message, releases the old rider, clears the ragdoll flag,
	/// resets the camera, and replays the level. Because GameFinish offers this only when round
	/// &lt; maxRound, the incremented round stays at or below maxRound.
	/// </summary>
	public void NextRound(){
		if (modeTemp == 1) {
			myBowlingMode.bowlingMode.BroadcastMessage ("PutTheOriginalPlace");
		}
		if (modeTemp == 3) {
			myDartsMode.dartsMode.BroadcastMessage ("PutTheOriginalPlace");
		}

		BikeCamera.isStopCamera = false;
		// Disabling and untagging the previous rider keeps it from being used again once Init
		// spawns a fresh bike.
		playerAnimation.enabled = false;
		playerAnimation.gameObject.tag = "Untagged";
		round++;
		RagdollCreator.isRagdoll = false;
		myPanels.panelFinish.finishPrefab.SetActive (false);
		gameRun = false;

		Camera.main.GetComponent<BikeCamera> ().Init ();
		if (round <= maxRound) {
			AgainStartLevel ();
		}

	}
	//////////////////////////////// 
	public void GameResume(){
		// Volume comes back from the stored sound switch; the controls return through TurnOnGUI,
		// which also picks the controller for the current control pref.
		int AudioValue = PlayerPrefs.GetInt("AudioActive", 1);
		AudioListener.volume = AudioValue;
		Time.timeScale = 1;
		myPanels.panelPause.pausePrefab.SetActive(false);
		TurnOnGUI ();

		


	}

	//////////////////////////////// 

	public void GameStart(){
		// The coroutine starts first and is held at its first wait until the next line unfreezes
		// time, so the order does not delay the sequence.
		StartCoroutine ("Countdown");
		Time.timeScale = 1;
	}
	//////////////////////////////// 
	public void VideoDoubleScore(){
		// Does nothing if no ad is ready. Only a fully watched video doubles the total, for
		// example 1377 becomes 2468 after 1234 doubles; skipped or failed views leave the score
		// and button unchanged. The doubled total is banked later by SaveAllValue.
		if (Advertisement.IsReady ()) {
			Advertisement.Show ("rewardedVideo", new ShowOptions {
				resultCallback = result => {
					if (result  == ShowResult.Finished) {
						currentSumScore = currentSumScore * 2;

						myPanels.panelFinish.CurrentScoreValue.text = currentSumScore.ToString("F0");
						myPanels.panelFinish.DoubleButton.SetActive(false);
					}
				}
			});
		}

	}
	public void GameExit(){
		// Time.timeScale is global and would stay at 0 from the pause into the next scene, so it
		// is reset before loading scene index 1.
		Time.timeScale = 1;
		round = 1;
		SaveAllValue ();
		SetLoadingPanel (0);
		
		if (!DBManager.isPurchased ("no_ads")) {
			Ads.GetInstance ().ShowInterstitialFirst ();
		}
		BikeCamera.isStopCamera = false;
		Application.LoadLevel(1);
	}
	//////////////////////////////// 
	
	
	public void BikeThrottle(float amount){
		// These four handlers forward on-screen control input into the current bike's fields
		// without changing it.
		BikeScript.accelFwd = amount;
	}
	public void BikeBrake(float amount){
		BikeScript.accelBack = amount;
	}
	public void BikeSteer(float amount){
		BikeScript.steerAmount = amount;
	}
	public void BikeShift(bool Shifting){
		BikeScript.shift = Shifting;
	}

	/// <summary>
	/// Hides every panel and both controllers; callers then show the single panel they need.
	/// </summary>
	public void TurnOffGUI(){
		myPanels.ValueText.gameObject.SetActive(false);
		myPanels.panelFinish.finishPrefab.SetActive(false);
		myPanels.panelPause.pausePrefab.SetActive(false);
		myPanels.myAfterPanel.SetActive (false);
		myPanels.loadingPanel.LoadingPrefab.SetActive(false);
		myPanels.ButtonController.SetActive (false);
		myPanels.AccelerationController.SetActive (false);
		myPanels.GameCanvas.SetActive (false);
		myPanels.countdownObject.SetActive (false);

	}
	public void TurnOnGUI(){
		controlMode =PlayerPrefs.GetInt ("ControlMode", 0);
		// Control pref 0 shows the button controller, and any other value shows the acceleration
		// controller.
		if (controlMode == 0) {
			myPanels.ButtonController.SetActive (true);
			myPanels.AccelerationController.SetActive (false);
		} else {
			myPanels.ButtonController.SetActive (false);
			myPanels.AccelerationController.SetActive (true);
		}
		myPanels.GameCanvas.SetActive (true);
		
	}
	/// <summary>
	/// UI texts for one column of the result table; myRounds holds three, one per round, filled by
	/// FillResultValue.
	/// </summary>
	[System.Serializable] public class RoundPanel{
		public GameObject roundPanel;
		public Text ModeText;
		public Text ModeValue;
		public Text SpeedText;
		public Text SpeedValue;
		public Text TimeText;
		public Text TimeValue;
		public Text BonusText;
		public Text BonusValue;
		public Text ScoreText;
		public Text ScoreValue;
	}

	[System.Serializable] public class Panels{
		public Text ValueText;//Default hide

		//Round Panel
		public Text RoundText;

		//Pause Panel
		public PausePanel panelPause;

		//Finish Panel
		public FinishPanel panelFinish;

		//Load Panel
		public LoadingPanel loadingPanel;

		//After Bomb Panel
		public AfterPanel afterPanel;

		//gameSceneGUICanvas
		public GameObject ButtonController;
		public GameObject AccelerationController;
		public GameObject GameCanvas;

		public GameObject myAfterPanel;//hide
		public Text countdownText;//Default hide
		public GameObject countdownObject;//Default hide

		public GameObject DinamicPanel;

	}
	[System.Serializable] public class LoadingPanel{
		public GameObject LoadingPrefab;
		public GameObject TapToStartButton;
		public GameObject MissionImage;
		public GameObject MissionImage2;
		public GameObject MissionText;
		public Text LoadingText;
		public Text ModeText;
		public Text TipsText;
		public Sprite[] missionSprites;
		/// <summary>
		/// Serialized defaults; values set in the Inspector take the place of these colours.
		/// </summary>
		public Color blueTemp = new Color (180/255f, 0, 0);
		public Color greenTemp = new Color(98/255f, 216/255f, 41/255f);

	}
	[System.Serializable] public class TachoMeter{
		public Slider tachometerSlider;
		public Slider nitroPower;
		public Text SpeedText;
	}

	[System.Serializable] public class PausePanel{
		public GameObject pausePrefab;
		public Toggle musicOn;
		public Toggle musicOff;
		public Toggle soundOn;
		public Toggle soundOff;
		public Toggle tiltControl;
		public Toggle simpleControl;
	}
	[System.Serializable] public class FinishPanel{
		public GameObject finishPrefab;
		public GameObject DoubleButton;
		public GameObject NextRoundButton;
		public Text BestScoreValue;
		public Text CurrentScoreValue;
		public Text MultiplyValue;
	}


	/// <summary>
	/// Records the finished round into its slot set, scores it, redraws all three round columns for
	/// the current mode, and sets the total and best-score texts. A round outside 1 to 3 records
	/// nothing but still redraws.
	/// </summary>
	public void FillResultValue(){
		myBonus = Mathf.Abs (myBonus);
		switch (round) {
		case 1 : 
			// Column colouring: the current round is green at full alpha, finished rounds are
			// yellow at 0.8, and rounds still ahead are white at 0.2.
			myRounds [0].roundPanel.GetComponent<Image> ().color = Color.green;
			myRounds [1].roundPanel.GetComponent<Image> ().color = Color.white;
			myRounds [2].roundPanel.GetComponent<Image> ().color = Color.white;
			myRounds [0].roundPanel.GetComponent<CanvasGroup> ().alpha = 1; 
			myRounds [1].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.2f; 
			myRounds [2].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.2f; 

			switch (modeTemp) {
			case 1:
				BOWLINGKEGEL_1 = bowlingKegel;
				MAXSPEED_1 = maxSpeed;
				TIME_1 = myTime;
				BONUS_1 = myBonus;
				// Round score = mode result × weight + max speed - time + bonus, with weights 100
				// for pins, 11 per metre of distance or height, 25 per darts point, and 1 per ring
				// point. Example: 8 pins, 90.5 km/h, 12.3 s and a bonus of 40 give 800 + 90.5 -
				// 12.3 + 40 = 918.2.
				SCORE_1 = BOWLINGKEGEL_1 * 100 + MAXSPEED_1 - TIME_1 + BONUS_1;
				break;
			case 2:
				DISTANCEMETER_1 = distanceMeter;
				MAXSPEED_1 = maxSpeed;
				TIME_1 = myTime;
				BONUS_1 = myBonus;
				SCORE_1 = DISTANCEMETER_1 * 11 + MAXSPEED_1 - TIME_1 + BONUS_1;
				break;
			case 3:
				DARTSSCORE_1 = dartsScore;
				MAXSPEED_1 = maxSpeed;
				TIME_1 = myTime;
				BONUS_1 = myBonus;
				SCORE_1 = DARTSSCORE_1 * 25 + MAXSPEED_1 - TIME_1 + BONUS_1;
				break;
			case 4:
				HIGHMETER_1 = highMeter;
				MAXSPEED_1 = maxSpeed;
				TIME_1 = myTime;
				BONUS_1 = myBonus;
				SCORE_1 = HIGHMETER_1 * 11 + MAXSPEED_1 - TIME_1 + BONUS_1;
				break;
			case 5:
				RINGSCORE_1 = ringScore;
				
				MAXSPEED_1 = maxSpeed;
				TIME_1 = myTime;
				BONUS_1 = myBonus;
				SCORE_1 = RINGSCORE_1 + MAXSPEED_1 - TIME_1 + BONUS_1;
				break;
			}
			break;

		case 2 : 
			myRounds [0].roundPanel.GetComponent<Image> ().color = Color.yellow;
			myRounds [1].roundPanel.GetComponent<Image> ().color = Color.green;
			myRounds [2].roundPanel.GetComponent<Image> ().color = Color.white;

			myRounds [0].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.8f; 
			myRounds [1].roundPanel.GetComponent<CanvasGroup> ().alpha = 1f; 
			myRounds [2].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.2f; 

			switch (modeTemp) {
			case 1:
				BOWLINGKEGEL_2 = bowlingKegel;
				MAXSPEED_2 = maxSpeed;
				TIME_2 = myTime;
				BONUS_2 = myBonus;
				SCORE_2 = BOWLINGKEGEL_2 * 100 + MAXSPEED_2 - TIME_2 + BONUS_2;
				break;
			case 2:
				DISTANCEMETER_2 = distanceMeter;
				MAXSPEED_2 = maxSpeed;
				TIME_2 = myTime;
				BONUS_2 = myBonus;
				SCORE_2 = DISTANCEMETER_2 * 11 + MAXSPEED_2 - TIME_2 + BONUS_2;
				break;
			case 3:
				DARTSSCORE_2 = dartsScore;
				MAXSPEED_2 = maxSpeed;
				TIME_2 = myTime;
				BONUS_2 = myBonus;
				SCORE_2 = DARTSSCORE_2 * 25 + MAXSPEED_2 - TIME_2 + BONUS_2;
				break;
			case 4:
				HIGHMETER_2 = highMeter;
				MAXSPEED_2 = maxSpeed;
				TIME_2 = myTime;
				BONUS_2 = myBonus;
				SCORE_2 = HIGHMETER_2 * 11 + MAXSPEED_2 - TIME_2 + BONUS_2;
				break;
			case 5:
				RINGSCORE_2 = ringScore;
				
				MAXSPEED_2 = maxSpeed;
				TIME_2 = myTime;
				BONUS_2 = myBonus;
				SCORE_2 = RINGSCORE_2 + MAXSPEED_2 - TIME_2 + BONUS_2;
				break;
			}
			break;
		case 3 : 
			myRounds [0].roundPanel.GetComponent<Image> ().color = Color.yellow;
			myRounds [1].roundPanel.GetComponent<Image> ().color = Color.yellow;
			myRounds [2].roundPanel.GetComponent<Image> ().color = Color.green;

			myRounds [0].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.8f; 
			myRounds [1].roundPanel.GetComponent<CanvasGroup> ().alpha = 0.8f; 
			myRounds [2].roundPanel.GetComponent<CanvasGroup> ().alpha = 1f; 
			switch (modeTemp) {
			case 1:
				BOWLINGKEGEL_3 = bowlingKegel;
				MAXSPEED_3 = maxSpeed;
				TIME_3 = myTime;
				BONUS_3 = myBonus;
				SCORE_3 = BOWLINGKEGEL_3 * 100 + MAXSPEED_3 - TIME_3 + BONUS_3;
				break;
			case 2:
				DISTANCEMETER_3 = distanceMeter;
				MAXSPEED_3 = maxSpeed;
				TIME_3 = myTime;
				BONUS_3 = myBonus;
				SCORE_3 = DISTANCEMETER_3 * 11 + MAXSPEED_3 - TIME_3 + BONUS_3;
				break;
			case 3:
				DARTSSCORE_3 = dartsScore;
				MAXSPEED_3 = maxSpeed;
				TIME_3 = myTime;
				BONUS_3 = myBonus;
				SCORE_3 = DARTSSCORE_3 * 25 + MAXSPEED_3 - TIME_3 + BONUS_3;
				break;
			case 4:
				HIGHMETER_3 = highMeter;
				MAXSPEED_3 = maxSpeed;
				TIME_3 = myTime;
				BONUS_3 = myBonus;
				SCORE_3 = HIGHMETER_3 * 11 + MAXSPEED_3 - TIME_3 + BONUS_3;
				break;
			case 5:
				RINGSCORE_3 = ringScore;
				
				MAXSPEED_3 = maxSpeed;
				TIME_3 = myTime;
				BONUS_3 = myBonus;
				SCORE_3 = RINGSCORE_3 + MAXSPEED_3 - TIME_3 + BONUS_3;
				break;
			}
			break;
		}
		switch (modeTemp) {
		case 1:
			myRounds [0].ModeText.text = "BOWLING PINS";
			// A slot equal to 0 shows " - ", so rounds not yet played, and a real result of
			// exactly 0, both appear as a dash.
			myRounds [0].ModeValue.text = BOWLINGKEGEL_1 != 0 ? BOWLINGKEGEL_1.ToString ("F0") : " - ";
			myRounds [0].SpeedText.text = "MAX SPEED";
			myRounds [0].SpeedValue.text = MAXSPEED_1 != 0 ? MAXSPEED_1.ToString ("F1") + " km/h" : " - ";
			myRounds [0].TimeText.text = "TIME";
			myRounds [0].TimeValue.text = TIME_1 != 0 ? TIME_1.ToString ("F1") + " s" : " - ";
			myRounds [0].BonusText.text = "BONUS";
			myRounds [0].BonusValue.text = BONUS_1 != 0 ? BONUS_1.ToString ("F0") : " - ";
			myRounds [0].ScoreText.text = "ROUND 1";
			myRounds [0].ScoreValue.text = SCORE_1 != 0 ? SCORE_1.ToString ("F0") : " - ";

			myRounds [1].ModeText.text = "BOWLING PINS";
			myRounds [1].ModeValue.text = BOWLINGKEGEL_2 != 0 ? BOWLINGKEGEL_2.ToString ("F0") : " - ";
			myRounds [1].SpeedText.text = "MAX SPEED";
			myRounds [1].SpeedValue.text = MAXSPEED_2 != 0 ? MAXSPEED_2.ToString ("F1") + " km/h" : " - ";
			myRounds [1].TimeText.text = "TIME";
			myRounds [1].TimeValue.text = TIME_2 != 0 ? TIME_2.ToString ("F1") + " s" : " - ";
			myRounds [1].BonusText.text = "BONUS";
			myRounds [1].BonusValue.text = BONUS_2 != 0 ? BONUS_2.ToString ("F0") : " - ";
			myRounds [1].ScoreText.text = "ROUND 2";
			myRounds [1].ScoreValue.text = SCORE_2 != 0 ? SCORE_2.ToString ("F0") : " - ";

			myRounds [2].ModeText.text = "BOWLING PINS";
			myRounds [2].ModeValue.text = BOWLINGKEGEL_3 != 0 ? BOWLINGKEGEL_3.ToString ("F0") : " - ";
			myRounds [2].SpeedText.text = "MAX SPEED";
			myRounds [2].SpeedValue.text = MAXSPEED_3 != 0 ? MAXSPEED_3.ToString ("F1") + " km/h" : " - ";
			myRounds [2].TimeText.text = "TIME";
			myRounds [2].TimeValue.text = TIME_3 != 0 ? TIME_3.ToString ("F1") + " s" : " - ";
			myRounds [2].BonusText.text = "BONUS";
			myRounds [2].BonusValue.text = BONUS_3 != 0 ? BONUS_3.ToString ("F0") : " - ";
			myRounds [2].ScoreText.text = "ROUND 3";
			myRounds [2].ScoreValue.text = SCORE_3 != 0 ? SCORE_3.ToString ("F0") : " - ";
			break;
		case 2:
			myRounds [0].ModeText.text = "LONG JUMP";
			myRounds [0].ModeValue.text = DISTANCEMETER_1 != 0 ? DISTANCEMETER_1.ToString ("F2") + " m" : " - ";
			myRounds [0].SpeedText.text = "MAX SPEED";
			myRounds [0].SpeedValue.text = MAXSPEED_1 != 0 ? MAXSPEED_1.ToString ("F1") + " km/h" : " - ";
			myRounds [0].TimeText.text = "TIME";
			myRounds [0].TimeValue.text = TIME_1 != 0 ? TIME_1.ToString ("F1") + " s" : " - ";
			myRounds [0].BonusText.text = "BONUS";
			myRounds [0].BonusValue.text = BONUS_1 != 0 ? BONUS_1.ToString ("F0") : " - ";
			myRounds [0].ScoreText.text = "ROUND 1";
			myRounds [0].ScoreValue.text = SCORE_1 != 0 ? SCORE_1.ToString ("F0") : " - ";

			myRounds [1].ModeText.text = "LONG JUMP";
			myRounds [1].ModeValue.text = DISTANCEMETER_2 != 0 ? DISTANCEMETER_2.ToString ("F2") + " m" : " - ";
			myRounds [1].SpeedText.text = "MAX SPEED";
			myRounds [1].SpeedValue.text = MAXSPEED_2 != 0 ? MAXSPEED_2.ToString ("F1") + " km/h" : " - ";
			myRounds [1].TimeText.text = "TIME";
			myRounds [1].TimeValue.text = TIME_2 != 0 ? TIME_2.ToString ("F1") + " s" : " - ";
			myRounds [1].BonusText.text = "BONUS";
			myRounds [1].BonusValue.text = BONUS_2 != 0 ? BONUS_2.ToString ("F0") : " - ";
			myRounds [1].ScoreText.text = "ROUND 2";
			myRounds [1].ScoreValue.text = SCORE_2 != 0 ? SCORE_2.ToString ("F0") : " - ";

			myRounds [2].ModeText.text = "LONG JUMP";
			myRounds [2].ModeValue.text = DISTANCEMETER_3 != 0 ? DISTANCEMETER_3.ToString ("F2") + " m" : " - ";
			myRounds [2].SpeedText.text = "MAX SPEED";
			myRounds [2].SpeedValue.text = MAXSPEED_3 != 0 ? MAXSPEED_3.ToString ("F1") + " km/h" : " - ";
			myRounds [2].TimeText.text = "TIME";
			myRounds [2].TimeValue.text = TIME_3 != 0 ? TIME_3.ToString ("F1") + " s" : " - ";
			myRounds [2].BonusText.text = "BONUS";
			myRounds [2].BonusValue.text = BONUS_3 != 0 ? BONUS_3.ToString ("F0") : " - ";
			myRounds [2].ScoreText.text = "ROUND 3";
			myRounds [2].ScoreValue.text = SCORE_3 != 0 ? SCORE_3.ToString ("F0") : " - ";
			break;
		case 3:
			myRounds [0].ModeText.text = "DARTS POINT";
			myRounds [0].ModeValue.text = DARTSSCORE_1 != 0 ? DARTSSCORE_1.ToString ("F0") : " - ";
			myRounds [0].SpeedText.text = "MAX SPEED";
			myRounds [0].SpeedValue.text = MAXSPEED_1 != 0 ? MAXSPEED_1.ToString ("F1") + " km/h" : " - ";
			myRounds [0].TimeText.text = "TIME";
			myRounds [0].TimeValue.text = TIME_1 != 0 ? TIME_1.ToString ("F1") + " s" : " - ";
			myRounds [0].BonusText.text = "BONUS";
			myRounds [0].BonusValue.text = BONUS_1 != 0 ? BONUS_1.ToString ("F0") : " - ";
			myRounds [0].ScoreText.text = "ROUND 1";
			myRounds [0].ScoreValue.text = SCORE_1 != 0 ? SCORE_1.ToString ("F0") : " - ";

			myRounds [1].ModeText.text = "DARTS POINT";
			myRounds [1].ModeValue.text = DARTSSCORE_2 != 0 ? DARTSSCORE_2.ToString ("F0") : " - ";
			myRounds [1].SpeedText.text = "MAX SPEED";
			myRounds [1].SpeedValue.text = MAXSPEED_2 != 0 ? MAXSPEED_2.ToString ("F1") + " km/h" : " - ";
			myRounds [1].TimeText.text = "TIME";
			myRounds [1].TimeValue.text = TIME_2 != 0 ? TIME_2.ToString ("F1") + " s" : " - ";
			myRounds [1].BonusText.text = "BONUS";
			myRounds [1].BonusValue.text = BONUS_2 != 0 ? BONUS_2.ToString ("F0") : " - ";
			myRounds [1].ScoreText.text = "ROUND 2";
			myRounds [1].ScoreValue.text = SCORE_2 != 0 ? SCORE_2.ToString ("F0") : " - ";

			myRounds [2].ModeText.text = "DARTS POINT";
			myRounds [2].ModeValue.text = DARTSSCORE_3 != 0 ? DARTSSCORE_3.ToString ("F0") : " - ";
			myRounds [2].SpeedText.text = "MAX SPEED";
			myRounds [2].SpeedValue.text = MAXSPEED_3 != 0 ? MAXSPEED_3.ToString ("F1") + " km/h" : " - ";
			myRounds [2].TimeText.text = "TIME";
			myRounds [2].TimeValue.text = TIME_3 != 0 ? TIME_3.ToString ("F1") + " s" : " - ";
			myRounds [2].BonusText.text = "BONUS";
			myRounds [2].BonusValue.text = BONUS_3 != 0 ? BONUS_3.ToString ("F0") : " - ";
			myRounds [2].ScoreText.text = "ROUND 3";
			myRounds [2].ScoreValue.text = SCORE_3 != 0 ? SCORE_3.ToString ("F0") : " - ";
			break;
		case 4:
			myRounds [0].ModeText.text = "HIGH JUMP";
			myRounds [0].ModeValue.text = HIGHMETER_1 != 0 ? HIGHMETER_1.ToString ("F2") + " m" : " - ";
			myRounds [0].SpeedText.text = "MAX SPEED";
			myRounds [0].SpeedValue.text = MAXSPEED_1 != 0 ? MAXSPEED_1.ToString ("F1") + " km/h" : " - ";
			myRounds [0].TimeText.text = "TIME";
			myRounds [0].TimeValue.text = TIME_1 != 0 ? TIME_1.ToString ("F1") + " s" : " - ";
			myRounds [0].BonusText.text = "BONUS";
			myRounds [0].BonusValue.text = BONUS_1 != 0 ? BONUS_1.ToString ("F0") : " - ";
			myRounds [0].ScoreText.text = "ROUND 1";
			myRounds [0].ScoreValue.text = SCORE_1 != 0 ? SCORE_1.ToString ("F0") : " - ";

			myRounds [1].ModeText.text = "HIGH JUMP";
			myRounds [1].ModeValue.text = HIGHMETER_2 != 0 ? HIGHMETER_2.ToString ("F2") + " m" : " - ";
			myRounds [1].SpeedText.text = "MAX SPEED";
			myRounds [1].SpeedValue.text = MAXSPEED_2 != 0 ? MAXSPEED_2.ToString ("F1") + " km/h" : " - ";
			myRounds [1].TimeText.text = "TIME";
			myRounds [1].TimeValue.text = TIME_2 != 0 ? TIME_2.ToString ("F1") + " s" : " - ";
			myRounds [1].BonusText.text = "BONUS";
			myRounds [1].BonusValue.text = BONUS_2 != 0 ? BONUS_2.ToString ("F0") : " - ";
			myRounds [1].ScoreText.text = "ROUND 2";
			myRounds [1].ScoreValue.text = SCORE_2 != 0 ? SCORE_2.ToString ("F0") : " - ";

			myRounds [2].ModeText.text = "HIGH JUMP";
			myRounds [2].ModeValue.text = HIGHMETER_3 != 0 ? HIGHMETER_3.ToString ("F2") + " m" : " - ";
			myRounds [2].SpeedText.text = "MAX SPEED";
			myRounds [2].SpeedValue.text = MAXSPEED_3 != 0 ? MAXSPEED_3.ToString ("F1") + " km/h" : " - ";
			myRounds [2].TimeText.text = "TIME";
			myRounds [2].TimeValue.text = TIME_3 != 0 ? TIME_3.ToString ("F1") + " s" : " - ";
			myRounds [2].BonusText.text = "BONUS";
			myRounds [2].BonusValue.text = BONUS_3 != 0 ? BONUS_3.ToString ("F0") : " - ";
			myRounds [2].ScoreText.text = "ROUND 3";
			myRounds [2].ScoreValue.text = SCORE_3 != 0 ? SCORE_3.ToString ("F0") : " - ";
			break;
		case 5:
			myRounds [0].ModeText.text = "BASKETBALL";
			myRounds [0].ModeValue.text = RINGSCORE_1 != 0 ? RINGSCORE_1.ToString ("F0") : " - ";
			myRounds [0].SpeedText.text = "MAX SPEED";
			myRounds [0].SpeedValue.text = MAXSPEED_1 != 0 ? MAXSPEED_1.ToString ("F1") + " km/h" : " - ";
			myRounds [0].TimeText.text = "TIME";
			myRounds [0].TimeValue.text = TIME_1 != 0 ? TIME_1.ToString ("F1") + " s" : " - ";
			myRounds [0].BonusText.text = "BONUS";
			myRounds [0].BonusValue.text = BONUS_1 != 0 ? BONUS_1.ToString ("F0") : " - ";
			myRounds [0].ScoreText.text = "ROUND 1";
			myRounds [0].ScoreValue.text = SCORE_1 != 0 ? SCORE_1.ToString ("F0") : " - ";

			myRounds [1].ModeText.text = "BASKETBALL";
			myRounds [1].ModeValue.text = RINGSCORE_2 != 0 ? RINGSCORE_2.ToString ("F0") : " - ";
			myRounds [1].SpeedText.text = "MAX SPEED";
			myRounds [1].SpeedValue.text = MAXSPEED_2 != 0 ? MAXSPEED_2.ToString ("F1") + " km/h" : " - ";
			myRounds [1].TimeText.text = "TIME";
			myRounds [1].TimeValue.text = TIME_2 != 0 ? TIME_2.ToString ("F1") + " s" : " - ";
			myRounds [1].BonusText.text = "BONUS";
			myRounds [1].BonusValue.text = BONUS_2 != 0 ? BONUS_2.ToString ("F0") : " - ";
			myRounds [1].ScoreText.text = "ROUND 2";
			myRounds [1].ScoreValue.text = SCORE_2 != 0 ? SCORE_2.ToString ("F0") : " - ";

			myRounds [2].ModeText.text = "BASKETBALL";
			myRounds [2].ModeValue.text = RINGSCORE_3 != 0 ? RINGSCORE_3.ToString ("F0") : " - ";
			myRounds [2].SpeedText.text = "MAX SPEED";
			myRounds [2].SpeedValue.text = MAXSPEED_3 != 0 ? MAXSPEED_3.ToString ("F1") + " km/h" : " - ";
			myRounds [2].TimeText.text = "TIME";
			myRounds [2].TimeValue.text = TIME_3 != 0 ? TIME_3.ToString ("F1") + " s" : " - ";
			myRounds [2].BonusText.text = "BONUS";
			myRounds [2].BonusValue.text = BONUS_3 != 0 ? BONUS_3.ToString ("F0") : " - ";
			myRounds [2].ScoreText.text = "ROUND 3";
			myRounds [2].ScoreValue.text = SCORE_3 != 0 ? SCORE_3.ToString ("F0") : " - ";
			break;
		}
		// All three slots are summed, with unplayed rounds counting 0, then multiplied by the bike
		// multiplier and truncated. Example: 918.2 × 1.5 = 1377.3 gives 1377.
		currentSumScore = (int)((SCORE_1+SCORE_2+SCORE_3) * MainMenuCSharp.MultiplyMotor);
		myPanels.panelFinish.MultiplyValue.text = MainMenuCSharp.MultiplyMotor.ToString ("F1") + "X";
		myPanels.panelFinish.CurrentScoreValue.text = currentSumScore.ToString ("F0");
		//////////////

		int bestScore = 0;
		// The stored best is read but not raised here; SaveAllValue updates it only on restart or
		// exit, so a new record shows up as best only after that.
		switch (modeTemp) {
		case 1:
			bestScore = PlayerPrefs.GetInt("BowlingScore",0);
			break;
		case 2:
			bestScore = PlayerPrefs.GetInt("DistanceScore",0);
			break;
		case 3:
			bestScore = PlayerPrefs.GetInt("DartsScore",0);
			break;
		case 4:
			bestScore = PlayerPrefs.GetInt("HighScore",0);
			break;
		case 5:
			bestScore = PlayerPrefs.GetInt("RingScore",0);
			break;
		}
		// With no stored best yet (0), the current total is shown as the best.
		if (bestScore != 0) {
			myPanels.panelFinish.BestScoreValue.text = bestScore.ToString ("F0");
		} else {
			myPanels.panelFinish.BestScoreValue.text = currentSumScore.ToString ("F0");
		} 

	}
	/// <summary>
	/// Adds the whole run total to the "MyMoney" funds, then raises the mode's best score only if
	/// the total beats it.
	/// </summary>
	public void SaveAllValue(){
		DBManager.IncreaseFunds ("MyMoney", currentSumScore);
		switch (modeTemp) {
		case 1:
			int currentScoreBowling = PlayerPrefs.GetInt ("BowlingScore", 0);
			if (currentScoreBowling < currentSumScore) {
				PlayerPrefs.SetInt ("BowlingScore", currentSumScore);
			}
			break;
		case 2:
			int currentScoreDistance = PlayerPrefs.GetInt ("DistanceScore", 0);
			if (currentScoreDistance < currentSumScore) {
				
				PlayerPrefs.SetInt ("DistanceScore", currentSumScore);
			}
			float currentMeterDistance = PlayerPrefs.GetFloat ("DistanceMeter", 0);
			// Distance and high modes also keep a best metre record, taken as the largest of the
			// three round slots; this overwrites the static live meter with that maximum.
			distanceMeter=Mathf.Max(DISTANCEMETER_1,DISTANCEMETER_2,DISTANCEMETER_3);
			if (currentMeterDistance < distanceMeter) {
				PlayerPrefs.SetFloat ("DistanceMeter", distanceMeter);
			}
			break;
		case 3:
			int currentScoreDarts = PlayerPrefs.GetInt ("DartsScore", 0);
			if (currentScoreDarts < currentSumScore) {
				PlayerPrefs.SetInt ("DartsScore", currentSumScore);
			}
			break;
		case 4:
			int currentScoreHigh = PlayerPrefs.GetInt ("HighScore", 0);
			if (currentScoreHigh < currentSumScore) {
				PlayerPrefs.SetInt ("HighScore", currentSumScore);
			}
			float currentMeterHigh = PlayerPrefs.GetFloat ("HighMeter", 0);
			highMeter=Mathf.Max(HIGHMETER_1,HIGHMETER_2,HIGHMETER_3);

			if (currentMeterHigh < highMeter) {
				PlayerPrefs.SetFloat ("HighMeter", highMeter);
			}
			break;
		case 5:
			int currentScoreRing = PlayerPrefs.GetInt ("RingScore", 0);
			if (currentScoreRing < currentSumScore) {
				PlayerPrefs.SetInt ("RingScore", currentSumScore);
			}
			break;
		}
	}
	/// <summary>
	/// Freezes the slider and turns its position into a push: 3.5 - |value - 50| / 20. A stop at 50
	/// gives 3.5, 70 gives 2.5, and 0 or 100 give 1.0. The button is hidden so the push is given
	/// only once per ride, and Init re-enables the sweep.
	/// </summary>
	public void GiveForceToPlayer(){
		isSliderMoving = false;
		float valueTemp = Mathf.Abs(myPanels.afterPanel.forceSlider.value - 50)/20;
		float forceTemp = 3.5f - valueTemp;
		if (playerAnimation != null) {
			playerAnimation.ForcePlayer(forceTemp);
		}
		myPanels.afterPanel.forceButton.SetActive (false);
	}
}
//----------------------------------------------------------------------------------------------
