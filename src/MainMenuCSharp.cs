/*
 * Runs the bike game's main menu from one component. It switches between numbered UI panels, moves
 * the camera, shows bikes and sells them, sells stat upgrades and skins, and keeps progress in
 * PlayerPrefs. Coins live in SIS.DBManager under "MyMoney". SetTopPanelValues copies them into
 * mymoney; purchases test against that copy and write it back with SetFunds. Awake loads settings,
 * the garage texts, the game-service panel and the rate prompt. Start then runs Init, which
 * restores the chosen bike, player and skins, and sends scores and achievements to Social when the
 * user is signed in.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class MainMenuCSharp : MonoBehaviour {
	/// <summary>
	/// packageName is written to the "packagename" PlayerPrefs key and builds the store page link
	/// in ClickYes. publisherName goes to "developername" and builds the publisher search in
	/// ClickMoreButton. RateDialogStart writes both keys on every launch and writes a single space
	/// for a null value.
	/// </summary>
	public string packageName;
	public string publisherName; 

	//players
	[HideInInspector] public float youNeedMoney;
	/// <summary>
	/// Coin balance copied from SIS.DBManager by SetTopPanelValues. Every purchase method compares
	/// and subtracts against this copy and then pushes it back with SetFunds, so a purchase sees
	/// funds changed elsewhere (such as the rewarded video) only after SetTopPanelValues has run
	/// again.
	/// </summary>
	[HideInInspector] public int mymoney;
	/// <summary>
	/// Best heights and distances in metres, loaded from PlayerPrefs. CheckLeaderBoard multiplies
	/// these two fields by 100 in place, so after that call they hold hundredths of a metre. Each
	/// method shown that reads them loads PlayerPrefs first, so the scaled value does not leak into
	/// the achievement checks or the statistics panel.
	/// </summary>
	[HideInInspector] public float myHighMeter;
	[HideInInspector] public float myDistanceMeter;
	/// <summary>
	/// Best score per game mode, reloaded from the PlayerPrefs keys of the same names by
	/// CheckLeaderBoard, CheckAchievement and SetGameServicePanel. Zero, the default when a key is
	/// missing, means no score.
	/// </summary>
	[HideInInspector] public int BowlingScore;
	[HideInInspector] public int DistanceScore;
	[HideInInspector] public int DartsScore;
	[HideInInspector] public int HighScore;
	[HideInInspector] public int RingScore;
	
	//Motors
	public GameObject[] motorbikes;
	/// <summary>
	/// motorbikes holds the objects that carry MotorbikeGUIDetails (name, price, stats, skins,
	/// Bought), while motorbikeModels holds the objects shown or hidden in the menu. Both are
	/// indexed by currentBikeNumber, and TurnOnMotorbike loops over motorbikes.Length while
	/// indexing motorbikeModels, so the two arrays need the same length and order.
	/// </summary>
	public GameObject[] motorbikeModels;
	/// <summary>
	/// players carries the PlayerGUIDetails whose materials, skin lists and prices the customize
	/// code uses. playerModels holds the objects that are shown or hidden. The winter-clothes and
	/// helmet calls go to the component on both entries, so both arrays are indexed in step by
	/// currentPlayerNumber.
	/// </summary>
	public GameObject[] players;
	public GameObject[] playerModels;
	
	//panels
	[HideInInspector] public int currentBikeNumber;
	/// <summary>
	/// Indexes players and playerModels. It is loaded from "PlayerChoosed" in Init and
	/// SelectCustomizeMode. ClickNextMotorbike and ClickPreviousMotorbike set it to 0 when they
	/// land on an owned bike.
	/// </summary>
	[HideInInspector] public int currentPlayerNumber;
	/// <summary>
	/// The three texture numbers are the skin slot being previewed in the customize panel, set by
	/// ChangeCustomizeBodyTexture. The skin actually applied is stored in PlayerPrefs under
	/// "&lt;object name&gt;currentMotorBodyTexture" and the player body and helmet equivalents.
	/// These fields are the fallback when those keys are missing.
	/// </summary>
	[HideInInspector] public int currentMotorTextureNumber;
	[HideInInspector] public int currentPlayerBodyTextureNumber;
	[HideInInspector] public int currentPlayerHelmetTextureNumber;
	
	//Panels
	private int lastPanel;
	private int currentPanel;
	
	//GameObjects
	public GameObject DinamicPanel;
	
	//top Panel
	[System.Serializable]
	public class TopPanel{
		/// <summary>
		/// Inspector references for the coin bar, which many panels show. SetCurrentPanel shows it
		/// by turning it off and on again. SetTopPanelValues fills scoreText with the balance.
		/// </summary>
		public GameObject TopPanelprefab;
		public Text scoreText;
		public Text distanceText;
		public Button ShopButton;
	}
	public TopPanel panelTop;
	
	//main Panel
	public GameObject panelMain;
	
	//garage panel
	[System.Serializable]
	public class GaragePanel{
		/// <summary>
		/// Garage references. SetMotorbikesValues shows the three upgrade blocks, topPanel and the
		/// customize button only for an owned bike, and shows the buy button only for a bike not
		/// yet owned. It also fills the stat texts, sliders and upgrade prices from the current
		/// bike's MotorbikeGUIDetails.
		/// </summary>
		public GameObject garagePrefab;
		public GameObject handlingUpgrade;
		public GameObject brakeUpgrade;
		public GameObject powerUpgrade;
		public GameObject topPanel;
		public Button nextMotorbike;
		public Button previousMotorbike;
		public Button buyMotorbike;
		public Button customizeMotorbike;
		public Button continueNext;
		public Text currentPower;
		public Text MaxPower;
		public Text currentHandling;
		public Text MaxHandling;
		public Text currentBraking;
		public Text MaxBraking;
		public Text buyPowerValue;
		public Text buyHandlingValue;
		public Text buyBrakingValue;
		public Slider PowerSlider;
		public Slider HandlingSlider;
		public Slider BrakingSlider;
		public Text CurrentPowerLevel;
		public Text CurrentHandlingLevel;
		public Text CurrentBrakingLevel;
		public Text nameText;
		public Text priceText;
		public Text MultiplyText;
	}
	public GaragePanel panelGarage;
	
	//mode panel
	[System.Serializable]
	public class ModePanel{
		/// <summary>
		/// Mode-select references. ClickModeChoose uses modeTextures by game mode minus one (mode
		/// 1, bowling, uses element 0), so five sprites in mode order are needed. It keeps exactly
		/// one of the five toggles on.
		/// </summary>
		public GameObject ModePanelprefab;
		public Sprite[] modeTextures;
		public Image MapImage;
		public Text MapModeText;
		public Text MapDestriptionText;
		public Text HighscoreText;
		public Text BestMeterText;
		public Toggle Bowling;
		public Toggle Distance;
		public Toggle Darts;
		public Toggle High;
		public Toggle Ring;
	}
	public ModePanel panelMode;
	
	//loading panel
	[System.Serializable]
	public class LoadingPanel{
		/// <summary>
		/// Loading-screen references. SetLoadingPanel picks missionSprites by game mode minus one,
		/// so five sprites in mode order are needed. It shows MissionImage and TapToStartButton for
		/// modes 1 to 5.
		/// </summary>
		public GameObject LoadingPrefab;
		public GameObject TapToStartButton;
		public GameObject MissionImage;
		public Text LoadingText;
		public Text ModeText;
		public Text TipsText;
		public Sprite[] missionSprites;
	}
	public LoadingPanel panelLoading;
	
	//exit Panel
	public GameObject panelExit;
	
	public GameObject panelCoin;
	
	//settings panel
	[System.Serializable]
	public class SettingsPanel{
		/// <summary>
		/// Settings toggles. Each on/off pair mirrors one PlayerPrefs key (QualitySettings,
		/// MusicActive, AudioActive, ControlMode). The setter methods turn one toggle of a pair on
		/// and the others off, and write the key in the same call.
		/// </summary>
		public GameObject SettingPanelprefab;
		public Toggle qualityLow;
		public Toggle qualityMedium;
		public Toggle qualityHigh;
		public Toggle qualityUltra;
		public Toggle musicOn;
		public Toggle musicOff;
		public Toggle soundOn;
		public Toggle soundOff;
		public Toggle tiltControl;
		public Toggle simpleControl;
	}
	public SettingsPanel panelSettings;
	
	//customize panel
	[System.Serializable]
	public class CustomizePanel{
		/// <summary>
		/// Customize references. lockImage1 to lockImage3 cover skin slots 1 to 3, and slot 0 has
		/// no lock. buyPanel, itsYoursPanel and activePanel are three exclusive states chosen by
		/// the SetCustomizeModePanel_* methods. Select1 to Select4 are the toggles for skin slots 0
		/// to 3.
		/// </summary>
		public GameObject CustomizePanelprefab;
		public GameObject buyPanel;
		public GameObject itsYoursPanel;
		public GameObject activePanel;
		public GameObject lockImage1;
		public GameObject lockImage2;
		public GameObject lockImage3;
		public Text priceValueText;
		public Toggle MotorSelect;
		public Toggle PlayerSelect;
		public Toggle HelmetSelect;
		public Toggle Select1;
		public Toggle Select2;
		public Toggle Select3;
		public Toggle Select4;
	}
	public CustomizePanel panelCustomize;
	
	//GooglePlayServices
	[System.Serializable]
	public class StatisticsPanel{
		/// <summary>
		/// Game-service panel references. KeepCheckingAvatar shows playerIconDefault while a
		/// signed-in user has no avatar image yet. GPSDetails swaps the sign-in and sign-out
		/// buttons and sets PlayerText.
		/// </summary>
		public Image playerIconImage;
		public Texture2D playerIconDefault;
		public GameObject panelServicePrefab;
		public GameObject SignInButton;
		public GameObject SignOutButton;
		public Text PlayerText;
		public Text BestLongJumpText;
		public Text BestHighJumpText;
		public Text BowlingScoreText;
		public Text DistanceScoreText;
		public Text DartsScoreText;
		public Text HighScoreText;
		public Text RingScoreText;
	}
	public StatisticsPanel panelGameService;	
	
	//panels
	public GameObject panelBuyMotorbike;
	/// <summary>
	/// Confirmation-dialog texts. BuyMotorbikeItem fills the bike and upgrade dialogs, and sets
	/// LogoUpgrade's sprite from upgradeSprites (0 power, 1 handling, 2 braking). BuyTexturePanel
	/// fills the skin dialog.
	/// </summary>
	public Text panelBuyMotorbikeItem;
	public Text panelBuyMotorbikeValue;
	public GameObject panelBuyUpgrade;
	public GameObject LogoUpgrade;
	public Sprite[] upgradeSprites;
	public Text panelBuyUpgradeItem;
	public Text panelBuyUpgradeValue;
	public GameObject panelBuyTexture;
	public Text panelBuyTextureItem;
	public Text panelBuyTextureValue;
	
	//rewards panel
	public GameObject panelRewards;
	//success Panel
	public GameObject panelBuySucces;
	//rate menu
	public GameObject panelRateDialog;
	//shop
	public GameObject youNeedPanel;
	/// <summary>
	/// youNeedPanel and shopYouNeedText appear only after a failed purchase, which sets
	/// youNeedMoney to the negative shortfall. BuyShopItem hides them again once youNeedMoney
	/// reaches zero or more. Opening the shop through SetCurrentPanel(5) hides them first.
	/// </summary>
	public Text shopYouNeedText;
	public Text shopYouHaveText;
	
	//cameraPositions
	public Transform[] cameraPositions;

	/// <summary>
	/// Selects which skin set the customize code works on: 1 bike body, 2 player body, 3 helmet. It
	/// decides which array, PlayerPrefs key, panel method and camera position are used.
	/// SelectCustomizeMode sets it.
	/// </summary>
	[HideInInspector] public int customizeMode = 1;
	/// <summary>
	/// Which dialog the confirm button completes: 0 bike, 1 power, 2 handling, 3 braking.
	/// BuyMotorbikeItem stores it when it opens a dialog, and BuyPanelBuy reads it on confirm.
	/// </summary>
	[HideInInspector] public int whichBuyIsClicked;
	
	/// <summary>
	/// Cached by Init for the player and bike chosen at startup.
	/// </summary>
	PlayerGUIDetails playerGUIscript;
	MotorbikeGUIDetails motorGUIscript;
	
	public static float MultiplyMotor = 1f;
	
	/// <summary>
	/// Runs before Start. WaitForSeconds uses scaled time, so setting the time scale to 1 lets
	/// KeepCheckingAvatar and any scaled animations advance even if a previous scene left time
	/// stopped. SetSettingPanelDefaultValues also restores the audio volume from "AudioActive", and
	/// with it any volume that ClickModeStart set to zero. SetGameServicePanel calls GPSDetails
	/// here, before Start activates the Play Games platform.
	/// </summary>
	void Awake(){
		
		Time.timeScale = 1f;
		SetSettingPanelDefaultValues();
		SetMotorbikesValues();
		SetGameServicePanel();
		RateDialogStart();
	}
	
	/// <summary>
	/// If the "no_ads" item has not been bought, the banner is moved to position 1. Otherwise
	/// DinamicPanel's animator plays the layout state used without ads. Activate makes Play Games
	/// the Social.Active platform, which SignOut's cast depends on. If the user is already signed
	/// in, achievements and scores are reported. Otherwise SignIn starts authentication, and its
	/// callback only refreshes the panel and reports nothing.
	/// </summary>
	void Start () {
		if(!SIS.DBManager.isPurchased("no_ads")){
			Ads.GetInstance().ChangeBannerPosition(1);
		}else{
			DinamicPanel.GetComponent<Animator>().enabled = true;
			DinamicPanel.GetComponent<Animator>().Play("gameDinamicAds");
		}
		
		Init();
		GooglePlayGames.PlayGamesPlatform.Activate();
		if(Social.localUser.authenticated){
				CheckAchievement();
				CheckLeaderBoard();
		}else{
			SignIn();
		}
		
	}
	
	/// <summary>
	/// Shows the rewarded video only when Advertisement.IsReady. Only ShowResult.Finished adds the
	/// 1000 coins, so a skipped or failed video gives nothing. The refresh goes through the
	/// component on Camera.main, so only that instance's top panel and mymoney copy are updated.
	/// </summary>
	public void ShowVideoRewarded(){
		if(Advertisement.IsReady()){
			Advertisement.Show("rewardedVideo", new ShowOptions(){
				resultCallback = result => {
					if(result == ShowResult.Finished){
						SIS.DBManager.IncreaseFunds("MyMoney", 1000);

						Camera.main.GetComponent<MainMenuCSharp>().SetTopPanelValues();
					}
				}
			});
		}
	}
	

	/// <summary>
	/// Plays the same animator state that Start uses when "no_ads" is already owned, so the layout
	/// changes right after the purchase without a restart.
	/// </summary>
	public void BoughtNoAds(){
		DinamicPanel.GetComponent<Animator>().enabled = true;
		DinamicPanel.GetComponent<Animator>().Play("gameDinamicAds");
	}
	
	/// <summary>
	/// Syncs the sign-in and sign-out buttons and the name text with Social.localUser, and shows
	/// "Unknown" when no user is signed in. Exceptions are logged and swallowed, so a missing UI
	/// reference does not stop the caller (Awake among them). Every call starts a new
	/// KeepCheckingAvatar coroutine, so calls made close together poll in parallel.
	/// </summary>
	void GPSDetails(){
		try{
			// When signed in, only the sign-out button is shown.
			if(Social.localUser.authenticated){
				panelGameService.SignInButton.SetActive(false);
				panelGameService.SignOutButton.SetActive(true);
				panelGameService.PlayerText.text = Social.localUser.userName;
			}else{
				panelGameService.SignInButton.SetActive(true);
				panelGameService.SignOutButton.SetActive(false);
				panelGameService.PlayerText.text = "Unknown";
			}
			StartCoroutine(KeepCheckingAvatar());
		}catch (Exception ex){
			Debug.Log ("Exception: " + ex);
		}
	}
	
	/// <summary>
	/// Polls for the signed-in user's avatar for up to 10 seconds at 0.2 second steps, which is 50
	/// attempts. While the user is signed in but the image is still null, the default icon is set
	/// on each pass. The loop stops at the first non-null image, which becomes a sprite with a
	/// centred pivot and 100 pixels per unit. While no one is signed in, the loop only counts down
	/// and leaves the icon as it is.
	/// </summary>
	IEnumerator KeepCheckingAvatar(){ 
		float secondsOfTrying = 10;
		float secondsPerAttempt = 0.2f;
		while (secondsOfTrying > 0){
			if(Social.localUser.authenticated){
				if(Social.localUser.image!=null){
					Rect rec = new Rect(0,0, Social.localUser.image.width, Social.localUser.image.height);
					panelGameService.playerIconImage.overrideSprite = Sprite.Create(Social.localUser.image, rec, new Vector2(0.5f,0.5f), 100);               
					break;
				}else{
					panelGameService.playerIconImage.overrideSprite = Sprite.Create(panelGameService.playerIconDefault, new Rect(0,0, panelGameService.playerIconDefault.width, panelGameService.playerIconDefault.height), new Vector2(0.5f,0.5f), 100);
				}
			}
			secondsOfTrying -= secondsPerAttempt;
			yield return new WaitForSeconds (secondsPerAttempt);   
		}
	}
	
	//sign in
	public void SignIn(){
		// The callback runs GPSDetails for both success and failure, so the panel reflects the
		// outcome either way.
		Social.localUser.Authenticate((bool success) => {
			GPSDetails();
		});
	}
	
	//signout
	public void SignOut(){
		((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
		// Refreshes the buttons and name after the sign-out on the line above. That cast only
		// works once Start has called PlayGamesPlatform.Activate, which makes Play Games the
		// Social.Active platform.
		GPSDetails();
	}
	
	/// <summary>
	/// Reloads all bests and submits each one above zero to its leaderboard. The result callbacks
	/// are empty, so failures are silent. Metres are sent as hundredths, cut off by the cast to
	/// long: 12.345 m becomes 1234.5 and is sent as 1234. Scores are resent on every call, from
	/// Start and from Escape in the default case.
	/// </summary>
	public void CheckLeaderBoard(){
		myHighMeter = PlayerPrefs.GetFloat("HighMeter",0);
		myDistanceMeter = PlayerPrefs.GetFloat("DistanceMeter",0);
		BowlingScore = PlayerPrefs.GetInt("BowlingScore",0);
		DistanceScore = PlayerPrefs.GetInt("DistanceScore",0);
		DartsScore = PlayerPrefs.GetInt("DartsScore",0);
		HighScore = PlayerPrefs.GetInt("HighScore",0);
		RingScore = PlayerPrefs.GetInt("RingScore",0);
		// These multiplications overwrite the fields rather than locals, so the fields stay scaled
		// until the next PlayerPrefs reload.
		myHighMeter = myHighMeter*100;
		myDistanceMeter = myDistanceMeter*100;
		
		if(myHighMeter > 0){
			Social.ReportScore((long)myHighMeter, "LEADERBOARD_ID_HIGH_METER", (bool success) => {
			});
		}
		
		if(myDistanceMeter > 0){
			Social.ReportScore((long)myDistanceMeter, "LEADERBOARD_ID_DISTANCE_METER", (bool success) => {
			});
		}
		
		if(BowlingScore > 0){
			Social.ReportScore(BowlingScore, "LEADERBOARD_ID_BOWLING", (bool success) => {
			});
		}
		
		if(DistanceScore > 0){
			Social.ReportScore(DistanceScore, "LEADERBOARD_ID_LONG_JUMP", (bool success) => {
			});
		}
		
		if(DartsScore > 0){
				Social.ReportScore(DartsScore, "LEADERBOARD_ID_DARTS", (bool success) => {
			});
		}
		
		if(HighScore > 0){
			Social.ReportScore(HighScore, "LEADERBOARD_ID_HIGH_JUMP", (bool success) => {
			});
		}
		
		if(RingScore > 0){
			Social.ReportScore(RingScore, "LEADERBOARD_ID_BASKETBALL", (bool success) => {
			});
		}
	}
	
	/// <summary>
	/// Reports 100 percent progress for each achievement whose threshold the stored best meets, and
	/// repeats the report on every call. The metre thresholds compare raw metres because the fields
	/// are reloaded first. For example, a stored HighMeter of 85 meets both the 10 m and the 80 m
	/// checks, and a BowlingScore of 5000 meets only the 1K check.
	/// </summary>
	public void CheckAchievement(){
		myHighMeter = PlayerPrefs.GetFloat("HighMeter",0);
		myDistanceMeter = PlayerPrefs.GetFloat("DistanceMeter",0);
		BowlingScore = PlayerPrefs.GetInt("BowlingScore",0);
		DistanceScore = PlayerPrefs.GetInt("DistanceScore",0);
		DartsScore = PlayerPrefs.GetInt("DartsScore",0);
		HighScore = PlayerPrefs.GetInt("HighScore",0);		
		RingScore = PlayerPrefs.GetInt("RingScore",0);
		
		if(myHighMeter >= 10){
			Social.ReportProgress("ACHIEVEMENT_ID_HIGH_JUMP_10M", 100.0f, (bool success) => {
			});
		}
		
		if(myHighMeter >= 80){
			Social.ReportProgress("ACHIEVEMENT_ID_HIGH_JUMP_80M", 100.0f, (bool success) => {
			});
		}
		
		if(myDistanceMeter >= 10){
			Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_10M", 100.0f, (bool success) => {
			});
		}
		
		if(myDistanceMeter >= 80){
			Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_80M", 100.0f, (bool success) => {
			});
		}
		
		if(BowlingScore >= 1000){
			Social.ReportProgress("ACHIEVEMENT_ID_BOWLING_1K", 100.0f, (bool success) => {
			});
		}
		
		if(BowlingScore >= 10000){
			Social.ReportProgress("ACHIEVEMENT_ID_BOWLING_10K", 100.0f, (bool success) => {
			});
		}
		
		if(DistanceScore >= 1000){
			Social.ReportProgress("ACHIEVEMENT_ID_LONG_JUMP_1K", 100.0f, (bool success) => {
			});
		}
		
		if(DistanceScore >= 10000){
			Social.ReportProgress("ACHIEVEMENT_ID_LONG_JUMP_10K", 100.0f, (bool success) => {
			});
		}
		
		if(DartsScore >= 1000){
			Social.ReportProgress("ACHIEVEMENT_ID_DARTS_1K", 100.0f, (bool success) => {
			});
		}
		
		if(DartsScore >= 10000){
			Social.ReportProgress("ACHIEVEMENT_ID_DARTS_10K", 100.0f, (bool success) => {
			});
		}
		
		if(HighScore >= 1000){
			Social.ReportProgress("ACHIEVEMENT_ID_HIGH_JUMP_1K", 100.0f, (bool success) => {
			});
		}
		
		if(HighScore >= 10000){
			Social.ReportProgress("ACHIEVEMENT_ID_HIGH_JUMP_10K", 100.0f, (bool success) => {
			});
		}
		
		if(RingScore >= 1000){
			Social.ReportProgress("ACHIEVEMENT_ID_BASKETBALL_1K", 100.0f, (bool success) => {
			});
		}
		
		if(RingScore >= 10000){
			Social.ReportProgress("ACHIEVEMENT_ID_BASKETBALL_10K", 100.0f, (bool success) => {
			});
		}

	}
	
	/// <summary>
	/// Handles the Escape key, which is the Android back button. On the main panel it opens the
	/// exit confirmation (4). On the loading panel (3) it does nothing because a scene load is
	/// under way. Most other panels return to lastPanel. The shop leaves currentPanel set to the
	/// panel beneath it, so Escape in the shop runs that panel's case.
	/// </summary>
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			switch(currentPanel){
				case 0:
					SetCurrentPanel(4);
					break;
				
				case 1:
					SetCurrentPanel(lastPanel);
					break;
					
				case 2:
					SetCurrentPanel(lastPanel);
					break;
					
				case 3:
					
					break;
					
				case 4:
					SetCurrentPanel(lastPanel);
					break;
				
				case 6:
					SetCurrentPanel(lastPanel);
					break;
					
				case 7:
					SetCurrentPanel(lastPanel);
					break;
					
				case 8:
					SetCurrentPanel(lastPanel);
					break;
					
				case 9:
					SetCurrentPanel(lastPanel);
					break;
					
				case 10:
					SetCurrentPanel(lastPanel);
					break;
					
				case 11:
					SetCurrentPanel(lastPanel);
					break;
					
				case 12:
					SetCurrentPanel(lastPanel);
					break;
					
				case 13:
					SetCurrentPanel(lastPanel);
					break;

				// Reached for currentPanel values that have no case above. It redraws the same
				// panel and, when the user is signed in, reports achievements and scores again.
				default:
				SetCurrentPanel(currentPanel);
					if(Social.localUser.authenticated){
						CheckAchievement();
						CheckLeaderBoard();
					}
					break;			
			}
		}
	}
	
	/// <summary>
	/// Restores the startup state in a fixed order. It reads the saved bike and player indices,
	/// shows the bike, opens the main panel and grants the default ownership keys. It then loads
	/// the bikes' ownership and levels before redrawing the garage, grants default skins, and
	/// applies the stored skins before filling the coin bar.
	/// </summary>
	void Init(){
		
		// Both default to 0 on first run. The values index motorbikes and players directly, so
		// they must stay within those arrays.
		currentBikeNumber = PlayerPrefs.GetInt("MotorChoosed",0);
		currentPlayerNumber = PlayerPrefs.GetInt("PlayerChoosed",0);
		TurnOnMotorbike(currentBikeNumber);
		SetCurrentPanel(0);
		// Bikes 0 and 1 are granted on every start by writing 1 under their MotorbikeGUIDetails
		// Name, the same key LoadMotorbikesArrayClass reads as "Bought". This needs at least two
		// bikes. "ContollerChoosed" is also forced to 2 on every start.
		PlayerPrefs.SetInt(motorbikes[0].GetComponent<MotorbikeGUIDetails>().Name,1);
		PlayerPrefs.SetInt(motorbikes[1].GetComponent<MotorbikeGUIDetails>().Name,1);
		PlayerPrefs.SetInt("ContollerChoosed",2);
		
		// Written only when the key is missing. RateDialogStart, which Awake runs earlier,
		// overwrites both keys on every launch.
		if(!PlayerPrefs.HasKey("packagename")){
			PlayerPrefs.SetString("packagename", packageName);
		}
		
		if(!PlayerPrefs.HasKey("developername")){
			PlayerPrefs.SetString("developername", publisherName);
		}
		
		// Ownership and levels must be loaded before SetMotorbikesValues redraws, or the garage
		// would show the Awake-time values of bike 0.
		LoadMotorbikesArrayClass();
		SetMotorbikesValues();
		
		// Skin slot 0 of every bike is marked owned. These skin keys use the GameObject name,
		// while the bike ownership keys use MotorbikeGUIDetails.Name, so renaming either source
		// breaks the link to saved data.
		for(int i = 0 ; i < motorbikes.Length ; i++){
			PlayerPrefs.SetInt(motorbikes[i].name + "MotorBodyTexture" + 0, 1);
		}
		
		// Only the currently chosen player gets body and helmet slot 0 granted here. Other players
		// get theirs when they are chosen at a later start.
		PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerBodyTexture" + 0, 1);
		PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerHelmetTexture" + 0, 1);
		
		// On first run the field still holds its default 0, so the stored current skin becomes
		// slot 0. An existing key is left as it is.
		if(!PlayerPrefs.HasKey(players[currentPlayerNumber].name + "currentPlayerBodyTexture")){
			PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);
		}
		
		if(!PlayerPrefs.HasKey(players[currentPlayerNumber].name + "currentPlayerHelmetTexture")){
			PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
		}
		
		for(int i = 0 ; i < motorbikes.Length ; i++){
			if(!PlayerPrefs.HasKey(motorbikes[i].name + "currentMotorBodyTexture")){
				PlayerPrefs.SetInt(motorbikes[i].name + "currentMotorBodyTexture", 0);
			}
		}
		
		
		// The fields now hold the stored current skins, so SetTexture and the customize fallbacks
		// start from the saved choice.
		currentMotorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", 0);
		currentPlayerBodyTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", 0);
		currentPlayerHelmetTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", 0);
		
		SetTexture();
		SetTopPanelValues();
		playerGUIscript = playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>();
		motorGUIscript = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>();
	}
	
	/// <summary>
	/// Builds each bike's runtime state from PlayerPrefs. The bike counts as bought when the key
	/// equal to its Name holds 1. Levels default to 1. Each stat is MIN plus 5 per level: with
	/// MIN_power 100, level 1 gives 105 and level 3 gives 115. The upgrade methods add 5 per
	/// purchase, so the in-memory stats match what this formula gives on the next load.
	/// </summary>
	void LoadMotorbikesArrayClass(){
		for(int i = 0 ; i < motorbikes.Length ; i++){
			if(PlayerPrefs.GetInt(motorbikes[i].GetComponent<MotorbikeGUIDetails>().Name,0) == 1){
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().Bought = true;
			}else{
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().Bought = false;
			}
			
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().HandlingLevel = PlayerPrefs.GetInt(motorbikes[i].GetComponent<MotorbikeGUIDetails>().Name + "handlinglevel",1);		
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().BrakingLevel = PlayerPrefs.GetInt(motorbikes[i].GetComponent<MotorbikeGUIDetails>().Name + "brakinglevel",1);
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().PowerLevel = PlayerPrefs.GetInt(motorbikes[i].GetComponent<MotorbikeGUIDetails>().Name + "powerlevel",1);
		
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().handling = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_handling + motorbikes[i].GetComponent<MotorbikeGUIDetails>().HandlingLevel*5;
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().braking = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_braking + motorbikes[i].GetComponent<MotorbikeGUIDetails>().BrakingLevel*5;
			motorbikes[i].GetComponent<MotorbikeGUIDetails>().power = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_power + motorbikes[i].GetComponent<MotorbikeGUIDetails>().PowerLevel*5;
		}
	}
	
	/// <summary>
	/// Fills the statistics panel from PlayerPrefs. Metres use "N1", one decimal place, and scores
	/// use "N0", whole numbers with group separators (12345 shows as "12,345" in an English
	/// culture). PlayerText is set to "Player" here, but GPSDetails immediately replaces it with
	/// the user name or "Unknown" unless it throws first.
	/// </summary>
	public void SetGameServicePanel(){
		myHighMeter = PlayerPrefs.GetFloat("HighMeter",0);
		myDistanceMeter = PlayerPrefs.GetFloat("DistanceMeter",0);
		BowlingScore = PlayerPrefs.GetInt("BowlingScore",0);
		DistanceScore = PlayerPrefs.GetInt("DistanceScore",0);
		DartsScore = PlayerPrefs.GetInt("DartsScore",0);
		HighScore = PlayerPrefs.GetInt("HighScore",0);
		RingScore = PlayerPrefs.GetInt("RingScore",0);
		
		panelGameService.PlayerText.text = "Player";
		panelGameService.BestHighJumpText.text = myHighMeter.ToString("N1") + " m";
		panelGameService.BestLongJumpText.text = myDistanceMeter.ToString("N1") + " m";
		panelGameService.BowlingScoreText.text = BowlingScore.ToString("N0");
		panelGameService.DistanceScoreText.text = DistanceScore.ToString("N0");
		panelGameService.DartsScoreText.text = DartsScore.ToString("N0");
		panelGameService.HighScoreText.text = HighScore.ToString("N0");
		panelGameService.RingScoreText.text = RingScore.ToString("N0");
		
		GPSDetails();
	}
	
	/// <summary>
	/// Re-reads the balance from SIS.DBManager, the store of record, into mymoney and shows it in
	/// the coin bar and the shop. shopYouNeedText shows youNeedMoney as it stands, negative while a
	/// shortfall is open.
	/// </summary>
	public void SetTopPanelValues(){
		mymoney = SIS.DBManager.GetFunds("MyMoney");
		panelTop.scoreText.text = mymoney.ToString("N0");
		shopYouNeedText.text = youNeedMoney.ToString("N0");
		shopYouHaveText.text = mymoney.ToString("N0");
	}
	
	/// <summary>
	/// Shows only the model at index current and hides the rest. The loop is bounded by motorbikes
	/// but indexes motorbikeModels, so both arrays must be the same length.
	/// </summary>
	public void TurnOnMotorbike(int current){
		for(int i = 0 ; i < motorbikes.Length ; i++){
			if(i == current){
				motorbikeModels[i].SetActive(true);
			}else{
				motorbikeModels[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Redraws the garage for currentBikeNumber from its MotorbikeGUIDetails: ownership-dependent
	/// buttons, name and price, stat texts and bars, and the upgrade price per stat. It also
	/// refreshes the owned flags of the skins from PlayerPrefs and applies the bike's stored skin
	/// to its material. Purchases call it after changing levels or funds, and the bike arrows call
	/// it after changing index.
	/// </summary>
	public void SetMotorbikesValues(){
		// The multiplier grows by 0.1 per bike index: index 0 gives 1.0X and index 3 gives 1.3X.
		// It is static so it can be read without this instance. Awake calls this before Init runs
		// in Start, so Init calls it again once the chosen bike and the Bought flags are loaded.
		MultiplyMotor = 1f +currentBikeNumber/10f;
		panelGarage.MultiplyText.text = MultiplyMotor.ToString("F1") + "X";
		// An owned bike shows customize, upgrades and the coin bar. A bike not yet owned shows
		// only the buy button, so upgrades cannot be bought for it from the garage.
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){
			panelGarage.buyMotorbike.gameObject.SetActive(false);
			panelGarage.customizeMotorbike.gameObject.SetActive(true);
			panelGarage.brakeUpgrade.SetActive(true);
			panelGarage.powerUpgrade.SetActive(true);
			panelGarage.handlingUpgrade.SetActive(true);
			panelGarage.topPanel.SetActive(true);
		}else{
			
			panelGarage.buyMotorbike.gameObject.SetActive(true);
			panelGarage.customizeMotorbike.gameObject.SetActive(false);
			panelGarage.brakeUpgrade.SetActive(false);
			panelGarage.powerUpgrade.SetActive(false);
			panelGarage.handlingUpgrade.SetActive(false);
			panelGarage.topPanel.SetActive(false);
		}
		
		panelGarage.nameText.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name;
		
		// A price of 0 shows as "Free". BuyMotorbike still accepts such a bike, because a price of
		// 0 is always at or below the balance.
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price == 0){
			panelGarage.priceText.text = "Free";
		}else{
			panelGarage.priceText.text = "Price: " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price;
		}
		
		// The maxima get a leading space and the current values a trailing " /", so with a braking
		// value of 115 and MAX_braking of 300 the two texts read "115 /" and " 300".
		panelGarage.MaxBraking.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAX_braking;
		panelGarage.MaxHandling.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAX_handling;
		panelGarage.MaxPower.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAX_power;
		panelGarage.currentBraking.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking + " /";
		panelGarage.currentHandling.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling + " /";
		panelGarage.currentPower.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power + " /";
		// Each bar's width is the stat scaled to 90 units for a stat of 300, at a fixed height of
		// 18. A stat of 150 gives 45 wide, and a stat above 300 draws wider than 90.
		panelGarage.BrakingSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90f * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking/300f, 18f);
		panelGarage.HandlingSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90f * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling/300f, 18f);
		panelGarage.PowerSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90f * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power/300f, 18f);
		
		// Slider value is 0.75 plus 0.05 per level: level 1 gives 0.80 and level 5 gives 1.00.
		panelGarage.BrakingSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel * 0.05f;
		panelGarage.HandlingSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel * 0.05f;
		panelGarage.PowerSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel * 0.05f;
		panelGarage.CurrentBrakingLevel.text = "lvl " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel;
		panelGarage.CurrentHandlingLevel.text = "lvl " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel;
		panelGarage.CurrentPowerLevel.text = "lvl " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel;
		
		// Level n from 1 to 4 shows the price Upgrade n for the next purchase. Level 5 shows "MAX"
		// and dims the block to alpha 0.3. Any other level leaves the text and alpha from the
		// previous bike in place. Handling and power below use the same mapping.
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel){
			case 1:
				panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString();
				panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 2:
				panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString();
				panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 3:
				panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString();
				panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 4:
				panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString();
				panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
			
			case 5:
				panelGarage.buyBrakingValue.text = "MAX";
				panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
				break;

			default:
				break;	
		}
		
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel){
			case 1:
				panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString();
				panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 2:
				panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString();
				panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 3:
				panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString();
				panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 4:
				panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString();
				panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
			
			case 5:
				panelGarage.buyHandlingValue.text = "MAX";
				panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
				break;

			default:
				break;	
		}
		
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel){
			case 1:
				panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString();
				panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 2:
				panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString();
				panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 3:
				panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString();
				panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
				
			case 4:
				panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString();
				panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
				break;
			
			case 5:
				panelGarage.buyPowerValue.text = "MAX";
				panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
				break;

			default:
				break;	
		}
		
		// A bike skin counts as owned when "<bike object name>MotorBodyTexture<slot>" holds 1.
		// Init writes that key for slot 0, and BuyTextureButton writes it for purchased slots.
		for(int i = 0 ; i < motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length ; i++){
			if(PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "MotorBodyTexture" + i, 0) == 1){
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[i].bought = true;
			}else{
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[i].bought = false;
			}
		}
		
		for(int i = 0 ; i < motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length ; i++){
			if(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "PlayerBodyTexture" + i, 0) == 1){
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[i].bought = true;
			}else{
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[i].bought = false;
			}
		}
	
		for(int i = 0 ; i < motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length ; i++){
			if(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "PlayerHelmetTexture" + i, 0) == 1){
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[i].bought = true;
			}else{
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[i].bought = false;
			}
		}
		
		//motoRde boyatamızı set edelim
		int currenBodyTextureTemp = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", 0);
		// Applies the stored skin slot (0 when missing) to the bike's shared material. The slot
		// must exist in bodytextures.
		motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.SetTexture("_MainTex", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currenBodyTextureTemp].bodyTexture);
	}
	
	/// <summary>
	/// Confirm button of the buy dialogs. It dispatches on the whichBuyIsClicked value stored when
	/// BuyMotorbikeItem opened the dialog. Values outside 0 to 3 do nothing.
	/// </summary>
	public void BuyPanelBuy(){
		switch(whichBuyIsClicked){
			case 0:
				BuyMotorbike();
				break;
			case 1:
				BuyMotorbikePowerUpgrade();
				break;
			case 2:
				BuyMotorbikeHandlingUpgrade();
				break;
			case 3:
				BuyMotorbikeBrakingUpgrade();
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// Opens the confirmation dialog for a bike or an upgrade and remembers which one for
	/// BuyPanelBuy. The bike dialog opens whether or not the bike is owned. An upgrade dialog opens
	/// only below level 5, so a maxed stat does not open panel 10. The label shows the current
	/// level, for example "POWER UPGRADE 2" at level 2.
	/// </summary>
	public void BuyMotorbikeItem(int buyId){
		whichBuyIsClicked = buyId;
		switch(whichBuyIsClicked){
			case 0:
				panelBuyMotorbikeItem.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name;
				panelBuyMotorbikeValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price.ToString();
				SetCurrentPanel(9);
				break;
			case 1:
				if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel < 5){
					panelBuyUpgradeItem.text = "POWER UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel;
					// The dialog shows the garage's price for this level, Upgrade1 to Upgrade4, which
					// the BuyMotorbike*Upgrade methods charge.
					panelBuyUpgradeValue.text = panelGarage.buyPowerValue.text;
					LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites[0];
					SetCurrentPanel(10);
				}
				break;
			case 2:
				if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel < 5){
					panelBuyUpgradeItem.text = "HANDLING UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel;
					panelBuyUpgradeValue.text = panelGarage.buyHandlingValue.text;
					LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites[1];
					SetCurrentPanel(10);
				}
				break;
			case 3:
				if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel < 5){
					panelBuyUpgradeItem.text = "BRAKING UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel;
					panelBuyUpgradeValue.text = panelGarage.buyBrakingValue.text;
					LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites[2];
					SetCurrentPanel(10);
				}
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// Charges the price for the current handling level (Upgrade1 for level 1, and so on), calls
	/// HandlingUpgradeLevel on the bike, adds 5 handling, saves the funds and redraws the garage
	/// before showing the success panel. If the balance is too low, it opens the shop with the
	/// shortfall. At level 5 or any other unlisted level, nothing is charged.
	/// </summary>
	public void BuyMotorbikeHandlingUpgrade(){
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel){
			case 1:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();
					// Adds 5, the same step LoadMotorbikesArrayClass uses per level, so the
					// in-memory stat matches what a reload computes.
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
					// Funds are saved before SetMotorbikesValues and the panel change, so the coin
					// bar reload in SetTopPanelValues at the end reads the charged balance.
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					// The shop must open first because its case hides youNeedPanel and resets the
					// text. Showing them afterwards keeps them visible.
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					// The shortfall is stored as a negative number: with 300 coins and an Upgrade1
					// of 500, youNeedMoney becomes -200 and shows as "-200".
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 2:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 3:
			
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 4:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
					// Set after SetMotorbikesValues so that "MAX" replaces the price text that the
					// redraw just wrote for the new level.
					panelGarage.buyHandlingValue.text = "MAX";
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					shopYouNeedText.text = youNeedMoney.ToString("N0");				
				}
				break;

			default:
				break;
		}
		// Runs after the switch on every call, including a failed purchase or a maxed stat, and
		// then rewrites the level unchanged. The key is the bike's GUI Name plus "handlinglevel",
		// which LoadMotorbikesArrayClass reads back.
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "handlinglevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel);
		SetTopPanelValues();
	}
	
	/// <summary>
	/// Same flow as the handling upgrade, applied to braking: the price comes from the braking
	/// level, BrakingUpgradeLevel is called, braking gains 5, and the level is saved under
	/// "&lt;Name&gt;brakinglevel".
	/// </summary>
	public void BuyMotorbikeBrakingUpgrade(){
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel){
			case 1:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();
					// Keeps the in-memory braking value in step with the MIN plus 5 per level
					// formula used on load.
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					// Negative shortfall, as in the handling upgrade; BuyShopItem adds purchased
					// coins to it.
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 2:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 3:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 4:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
					// Replaces the price text that SetMotorbikesValues just wrote with "MAX" after
					// the final braking level is bought.
					panelGarage.buyBrakingValue.text = "MAX";
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					shopYouNeedText.text = youNeedMoney.ToString("N0");				
				}
				break;
			
			default:
				break;
		}
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "brakinglevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel);
		SetTopPanelValues();
	}
	
	/// <summary>
	/// Same flow as the handling upgrade, applied to power: the price comes from the power level,
	/// PowerUpgradeLevel is called, power gains 5, and the level is saved under
	/// "&lt;Name&gt;powerlevel".
	/// </summary>
	public void BuyMotorbikePowerUpgrade(){
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel){
			case 1:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();
					// Keeps the in-memory power value in step with the MIN plus 5 per level
					// formula used on load.
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 2:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 3:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
				break;
			case 4:
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
					SIS.DBManager.SetFunds("MyMoney", mymoney);
					SetMotorbikesValues();
					SetCurrentPanel(13);
					// Replaces the price text that SetMotorbikesValues just wrote with "MAX" after
					// the final power level is bought.
					panelGarage.buyPowerValue.text = "MAX";
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
					shopYouNeedText.text = youNeedMoney.ToString("N0");				
				}
				break;

			default:
				break;	
		}
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "powerlevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel);
		SetTopPanelValues();
	}
	
	/// <summary>
	/// Buys the shown bike when its price is at or below the cached balance. The bike is marked
	/// bought in memory and in PlayerPrefs under its GUI Name, and becomes the saved choice. The
	/// garage is redrawn so the buy button gives way to the customize button and the upgrades.
	/// Otherwise the shop opens with the negative shortfall, for example 1000 coins against a price
	/// of 2500 gives -1500.
	/// </summary>
	public void BuyMotorbike(){
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price <= mymoney){
			mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price;
			motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought = true;
			PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name, 1);
			PlayerPrefs.SetInt("MotorChoosed", currentBikeNumber);
			SIS.DBManager.SetFunds("MyMoney", mymoney);
			SetCurrentPanel(13);
			SetTopPanelValues();
			SetMotorbikesValues();
		}else{
			SetCurrentPanel(5);
			shopYouNeedText.gameObject.SetActive(true);
			youNeedPanel.SetActive(true);
			youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price;
			shopYouNeedText.text = youNeedMoney.ToString("N0");
		}
	}
	
	/// <summary>
	/// Hides the next arrow at the last index and the previous arrow at index 0, and shows both in
	/// between. The last-index test is checked first.
	/// </summary>
	public void CheckArrayEnds(){
		if(currentBikeNumber == motorbikes.Length-1){
			panelGarage.nextMotorbike.gameObject.SetActive(false);
			panelGarage.previousMotorbike.gameObject.SetActive(true);
		}else if(currentBikeNumber == 0){
			panelGarage.nextMotorbike.gameObject.SetActive(true);
			panelGarage.previousMotorbike.gameObject.SetActive(false);
		}else{
			panelGarage.nextMotorbike.gameObject.SetActive(true);
			panelGarage.previousMotorbike.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Moves to the next bike, stopping at the last one, then updates the arrows, the garage texts
	/// and the visible model in that order. Only an owned bike becomes the saved "MotorChoosed", so
	/// browsing past bikes not yet owned keeps the last owned bike seen. Landing on an owned bike
	/// also resets the player to 0.
	/// </summary>
	public void ClickNextMotorbike(){
		if(currentBikeNumber < motorbikes.Length-1){
			currentBikeNumber++;
		}else{
			currentBikeNumber = motorbikes.Length-1;
		}
		
		CheckArrayEnds();
		SetMotorbikesValues();
		TurnOnMotorbike(currentBikeNumber);
		
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){
			PlayerPrefs.SetInt("MotorChoosed",currentBikeNumber);
			PlayerPrefs.SetInt("PlayerChoosed",0); //onu seçerken kutuhallarınıda seçelim
			currentPlayerNumber = 0;
		}
	}
	
	/// <summary>
	/// Mirror of ClickNextMotorbike, stopping at index 0.
	/// </summary>
	public void ClickPreviousMotorbike(){
		if(currentBikeNumber > 0){
			currentBikeNumber--;
		}else{
			currentBikeNumber = 0;
		}
		CheckArrayEnds();
		SetMotorbikesValues();
		TurnOnMotorbike(currentBikeNumber);
		
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){
			PlayerPrefs.SetInt("MotorChoosed",currentBikeNumber);	
			PlayerPrefs.SetInt("PlayerChoosed",0);
			currentPlayerNumber = 0; 
		}
	}
	
	/// <summary>
	/// Selects game mode 1 to 5 (bowling, long jump, darts, high jump, basketball). It turns on its
	/// toggle alone, sets the image by mode minus one, and shows the best score from PlayerPrefs.
	/// Long jump and high jump also show the best metres with two decimals, so 12.3456 shows as
	/// "12.35 m". The mode is saved in "GameMode", which SetCurrentPanel(3) reads. Other values
	/// change nothing.
	/// </summary>
	public void ClickModeChoose(int tempMode){
		switch(tempMode){
			case 1:
				panelMode.Bowling.isOn = true;
				panelMode.Distance.isOn = false;
				panelMode.Darts.isOn = false;
				panelMode.High.isOn = false;
				panelMode.Ring.isOn = false;
				panelMode.MapImage.overrideSprite = panelMode.modeTextures[0];
				panelMode.MapModeText.text = "BOWLING MODE";
				panelMode.MapDestriptionText.text = "Hit all the pins!";
				panelMode.HighscoreText.text = "Best Score: " + PlayerPrefs.GetInt("BowlingScore",0);
				panelMode.BestMeterText.text = string.Empty;
				PlayerPrefs.SetInt("GameMode", 1);
				break;
			
			case 2:
				panelMode.Bowling.isOn = false;
				panelMode.Distance.isOn = true;
				panelMode.Darts.isOn = false;
				panelMode.High.isOn = false;
				panelMode.Ring.isOn = false;
				panelMode.MapImage.overrideSprite = panelMode.modeTextures[1];
				panelMode.MapModeText.text = "LONG JUMP MODE";
				panelMode.MapDestriptionText.text = "Fly as far as you can!";
				panelMode.HighscoreText.text = "Best Score: " + PlayerPrefs.GetInt("DistanceScore",0);
				panelMode.BestMeterText.text = "Best: " + PlayerPrefs.GetFloat("DistanceMeter",0f).ToString("F2") + " m";
				PlayerPrefs.SetInt("GameMode", 2);
				break;
			
			case 3:
				panelMode.Bowling.isOn = false;
				panelMode.Distance.isOn = false;
				panelMode.Darts.isOn = true;
				panelMode.High.isOn = false;
				panelMode.Ring.isOn = false;
				panelMode.MapImage.overrideSprite = panelMode.modeTextures[2];
				panelMode.MapModeText.text = "DARTS MODE";
				panelMode.MapDestriptionText.text = "Hit the best points!";
				panelMode.HighscoreText.text = "Best Score: " + PlayerPrefs.GetInt("DartsScore",0);
				panelMode.BestMeterText.text = string.Empty;
				PlayerPrefs.SetInt("GameMode", 3);
				break;
			
			case 4:
				panelMode.Bowling.isOn = false;
				panelMode.Distance.isOn = false;
				panelMode.Darts.isOn = false;
				panelMode.High.isOn = true;
				panelMode.Ring.isOn = false;
				panelMode.MapImage.overrideSprite = panelMode.modeTextures[3];
				panelMode.MapModeText.text = "HIGH JUMP MODE";
				panelMode.MapDestriptionText.text = "Fly as high as you can!";
				panelMode.HighscoreText.text = "Best Score: " + PlayerPrefs.GetInt("HighScore",0);
				panelMode.BestMeterText.text = "Best: " + PlayerPrefs.GetFloat("HighMeter",0f).ToString("F2") + " m";
				PlayerPrefs.SetInt("GameMode", 4);
				break;
			
			case 5:
				panelMode.Bowling.isOn = false;
				panelMode.Distance.isOn = false;
				panelMode.Darts.isOn = false;
				panelMode.High.isOn = false;
				panelMode.Ring.isOn = true;
				panelMode.MapImage.overrideSprite = panelMode.modeTextures[4];
				panelMode.MapModeText.text = "BASKETBALL MODE";
				panelMode.MapDestriptionText.text = "Throw basket!";
				panelMode.HighscoreText.text = "Best Score: " + PlayerPrefs.GetInt("RingScore",0);
				panelMode.BestMeterText.text = string.Empty;
				PlayerPrefs.SetInt("GameMode", 5);
				break;
				
			default:
				break;
		}
	}
	
	/// <summary>
	/// Stores the weather index under "weather". SetCurrentPanel(2) calls this with a random value
	/// each time the mode panel opens.
	/// </summary>
	public void ClickWeatherChoice(int weather){
		PlayerPrefs.SetInt("weather", weather);
	}
	
	/// <summary>
	/// Mutes all audio through AudioListener.volume, shows an interstitial ad unless "no_ads" is
	/// owned, shows the loading panel and loads scene index 2. Saved levels 0 to 3 all load the
	/// same scene. Any other "level" value loads nothing and leaves the loading panel on screen.
	/// </summary>
	public void ClickModeStart(){
		AudioListener.volume = 0;
		if(!SIS.DBManager.isPurchased("no_ads")){
			Ads.GetInstance().ShowInterstitialFirst();
		}
		SetCurrentPanel(3);
		int currentLevel = PlayerPrefs.GetInt("level",0);
		switch(currentLevel){
			case 0:
				Application.LoadLevel(2);
				break;
			case 1:
				Application.LoadLevel(2);
				break;
			case 2:
				Application.LoadLevel(2);
				break;
			case 3:
				Application.LoadLevel(2);
				break;
			default:
				break;
		}
	}
	
	public void SetCurrentPanel(int temp){
		// Every case switches the same set of panels itself, so a new panel must be switched off
		// in every case to stay hidden.
		switch(temp){
		// The main panel moves the camera to position 0, which also resets the customize toggles
		// to the bike, and sets no lastPanel, so Escape here goes to the exit panel instead.
		case 0:
			//Camera
			ChangeCameraPosition(0);
			//refresh top panel
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			//enable main panel
			panelMain.SetActive(true);
			//disable garage panel
			panelGarage.garagePrefab.SetActive(false);
			//disable mode panel
			panelMode.ModePanelprefab.SetActive(false);
			//disable loading panel 
			panelLoading.LoadingPrefab.SetActive(false);
			//disable exit panel
			panelExit.SetActive(false);
			//disable panelCoin
			panelCoin.SetActive(false);
			//disable setting panel
			panelSettings.SettingPanelprefab.SetActive(false);
			//disable customize panel
			panelCustomize.CustomizePanelprefab.SetActive(false);
			//disable game service
			panelGameService.panelServicePrefab.SetActive(false);
			//buy item panel
			panelBuyMotorbike.SetActive(false);
			//buy upgrade panel
			panelBuyUpgrade.SetActive(false);
			//buy texture panel
			panelBuyTexture.SetActive(false);
			//rewards panel
			panelRewards.SetActive(false);
			//succes
			panelBuySucces.SetActive(false);
			//current panel
			currentPanel = 0;
			break;
			
			// The garage first reapplies owned skins, which drops an unbought preview from the
			// customize panel, then redraws the bike data and the arrows before showing. Back
			// returns to the main panel.
			case 1:
				//texturumuzu set edelim
				SetTextureGarage();
				
				//Garage 1 e geldiğimizde motorlarımızı set edelim
				SetMotorbikesValues();
				CheckArrayEnds();
				//Camera
				ChangeCameraPosition(1);
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//enable motorbike prefabs
				motorbikeModels[currentBikeNumber].SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//enable garage panel
				panelGarage.garagePrefab.SetActive(true);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel 
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//succes
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 1;
				lastPanel = 0;
			break;
			
			// Opening mode select resets the choice to bowling and picks a new weather from 0 to
			// 3, because Random.Range with int bounds excludes the upper bound. Back returns to
			// the garage.
			case 2:
				//disable top panel
				panelTop.TopPanelprefab.SetActive(false);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//enable mode panel
				panelMode.ModePanelprefab.SetActive(true);
				//disable loading panel 
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succes
				panelBuySucces.SetActive(false);
				ClickModeChoose(1);
				int weatherTemp = UnityEngine.Random.Range(0,4);
				ClickWeatherChoice(weatherTemp);
				//current panel
				currentPanel = 2;
				lastPanel = 1;
			break;

			// Uses the mode saved by ClickModeChoose, defaulting to 1, to fill the loading texts.
			// lastPanel is not changed, and Escape ignores this panel.
			case 3:
				//Set Mode
				int gameMode = PlayerPrefs.GetInt("GameMode",1);
				SetLoadingPanel(gameMode);
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//enable loading panel
				panelLoading.LoadingPrefab.SetActive(true);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces panel
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 3;
			break;
			
			// The exit confirmation hides the coin bar. Both Back and Escape return to the main
			// panel.
			case 4:
				//disable top panel
				panelTop.TopPanelprefab.SetActive(false);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//enable exit panel
				panelExit.SetActive(true);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 4;
				lastPanel = 0;
			break;
			
			// The shop opens over the current panel without changing currentPanel, and saves that
			// panel as lastPanel. Failed purchases call this and then show the shortfall
			// afterwards, because this case hides and zeroes it.
			case 5:
			
				lastPanel = currentPanel;
				shopYouHaveText.text = mymoney.ToString("N0");
				
				shopYouNeedText.gameObject.SetActive(false);
				youNeedPanel.SetActive(false);
				shopYouNeedText.text = "0";
				//disable top panel
				panelTop.TopPanelprefab.SetActive(false);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//enable panelCoin
				panelCoin.SetActive(true);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
			break;
			
			// Reloads the toggles and applies the saved sound, music, control and quality settings
			// before showing, so the panel matches PlayerPrefs.
			case 6:
				//settings panel baslatilmadan once default setlerimizi set edelim
				SetSettingPanelDefaultValues();
				//disable top panel
				panelTop.TopPanelprefab.SetActive(false);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//enable setting panel
				panelSettings.SettingPanelprefab.SetActive(true);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 6;
				lastPanel = 0;
			break;
			
			// Customize keeps the coin bar visible and returns to the garage. Choosing the camera
			// and the shown model is left to SelectCustomizeMode.
			case 7:
				//enable top panel
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//enable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(true);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 7;
				lastPanel = 1;
			break;
			
			// Refreshes the scores and sign-in state before showing. Back returns to the main
			// panel.
			case 8:
				//game service panel baslatilmadan once default setlerimizi set edelim
				SetGameServicePanel();
				//disable top panel
				panelTop.TopPanelprefab.SetActive(false);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//enable game service
				panelGameService.panelServicePrefab.SetActive(true);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 8;
				lastPanel = 0;
			break;
			
			// Bike confirmation dialog. Back and the success panel return to the garage.
			case 9:
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(true);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 9;
				lastPanel = 1;
			break;
			
			// Upgrade confirmation dialog. Back and the success panel return to the garage.
			case 10:
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(true);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 10;
				lastPanel = 1;
			break;
			
			// Skin confirmation dialog. Back and the success panel return to customize (7).
			case 11:
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(true);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 11;
				lastPanel = 7;
			break;
			
			// Rewards panel. Back returns to the main panel.
			case 12:
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(true);
				//succces
				panelBuySucces.SetActive(false);
				//current panel
				currentPanel = 12;
				lastPanel = 0;
			break;
			
			// lastPanel is left as the dialog before it set it (1 after a bike or upgrade, 7 after
			// a skin), so SetSuccesPaymentPanel returns to the screen where the purchase started.
			case 13:
				//refresh top panel
				panelTop.TopPanelprefab.SetActive(false);
				panelTop.TopPanelprefab.SetActive(true);
				//disable main panel
				panelMain.SetActive(false);
				//disable garage panel
				panelGarage.garagePrefab.SetActive(false);
				//disable mode panel
				panelMode.ModePanelprefab.SetActive(false);
				//disable loading panel
				panelLoading.LoadingPrefab.SetActive(false);
				//disable exit panel
				panelExit.SetActive(false);
				//disable panelCoin
				panelCoin.SetActive(false);
				//disable setting panel
				panelSettings.SettingPanelprefab.SetActive(false);
				//disable customize panel
				panelCustomize.CustomizePanelprefab.SetActive(false);
				//disable game service
				panelGameService.panelServicePrefab.SetActive(false);
				//buy item panel
				panelBuyMotorbike.SetActive(false);
				//buy upgrade panel
				panelBuyUpgrade.SetActive(false);
				//buy texture panel
				panelBuyTexture.SetActive(false);
				//rewards panel
				panelRewards.SetActive(false);
				//succces
				panelBuySucces.SetActive(true);
				//current panel
				currentPanel = 13;
				break;
			
			default:
			break;
		}
	}

	/// <summary>
	/// Fills the loading screen for mode 1 to 5 and activates it itself, so it also works when
	/// called without SetCurrentPanel(3). The tips text is cleared and then rewritten in each case.
	/// Other modes leave the texts from the last use.
	/// </summary>
	public void SetLoadingPanel(int mode){
		panelLoading.LoadingPrefab.SetActive(true);
		
		switch(mode){
			//bowling
			case 1:
				panelLoading.TipsText.text = string.Empty;
				panelLoading.LoadingText.text = "LOADING...";
				panelLoading.ModeText.text = "BOWLING MODE";
				panelLoading.MissionImage.SetActive(true);
				panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites[0];
				panelLoading.TapToStartButton.SetActive(true);
				panelLoading.TipsText.text = "• Hit the all pins\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
				break;
			//distance
			case 2:
				panelLoading.TipsText.text = string.Empty;
				panelLoading.LoadingText.text = "LOADING...";
				panelLoading.ModeText.text = "LONG JUMP MODE";
				panelLoading.MissionImage.SetActive(true);
				panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites[1];
				panelLoading.TapToStartButton.SetActive(true);
				panelLoading.TipsText.text = "• Fly as far as you can\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
				break;
			//darts
			case 3:
				panelLoading.TipsText.text = string.Empty;
				panelLoading.LoadingText.text = "LOADING...";
				panelLoading.ModeText.text = "DARTS MODE";
				panelLoading.MissionImage.SetActive(true);
				panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites[2];
				panelLoading.TapToStartButton.SetActive(true);
				panelLoading.TipsText.text = "• Hit the best points\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
				break;
			//high jump
			case 4:
				panelLoading.TipsText.text = string.Empty;
				panelLoading.LoadingText.text = "LOADING...";
				panelLoading.ModeText.text = "HIGH JUMP MODE";
				panelLoading.MissionImage.SetActive(true);
				panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites[3];
				panelLoading.TapToStartButton.SetActive(true);
				panelLoading.TipsText.text = "• Fly as high as you can\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
				break;
			//ring
			case 5:
				panelLoading.TipsText.text = string.Empty;
				panelLoading.LoadingText.text = "LOADING...";
				panelLoading.ModeText.text = "BASKETBALL MODE";
				panelLoading.MissionImage.SetActive(true);
				panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites[4];
				panelLoading.TapToStartButton.SetActive(true);
				panelLoading.TipsText.text = "• Throw basket\n• Reach the max speed\n• Be the fastest\n• Flip to get bonus";
				break;
				
			default:
			break;
		}
	}

	/// <summary>
	/// Applies the stored skins of the current bike, player body and helmet to their materials,
	/// whether or not they are owned. The local variables shadow the fields, and "this." reads the
	/// field as the fallback when a key is missing. The stored slot must exist in the texture
	/// array.
	/// </summary>
	public void SetTexture(){
		
		//motorun listesinden seçili olanı çekip set ediyor. motorun texture unu
		int currentMotorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", this.currentMotorTextureNumber);
		motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.SetTexture("_MainTex", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentMotorTextureNumber].bodyTexture);
		
		//playerin seçili bodytexture unu set eder
		int currentPlayerBodyTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", this.currentPlayerBodyTextureNumber);
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureNumber].bodyTexture);
		
		//playerin seçili helmetinin texture unu set eder
		int currentPlayerHelmetTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", this.currentPlayerHelmetTextureNumber);
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureNumber].bodyTexture);
	}
	
	/// <summary>
	/// Same as SetTexture, but each material changes only when the stored slot is marked bought.
	/// Otherwise the material keeps whatever texture it last had, which can be a preview.
	/// </summary>
	public void SetTextureGarage(){
		//motorun listesinden seçili olanı çekip set ediyor. motorun texture unu
		int currentMotorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", this.currentMotorTextureNumber);
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentMotorTextureNumber].bought){
			motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.SetTexture("_MainTex", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentMotorTextureNumber].bodyTexture);
		}
		
		//playerin seçili bodytexture unu set eder
		int currentPlayerBodyTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", this.currentPlayerBodyTextureNumber);
		if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureNumber].bought){
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureNumber].bodyTexture);
		}
		
		//playerin seçili helmetinin texture unu set eder
		int currentPlayerHelmetTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", this.currentPlayerHelmetTextureNumber);
		if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureNumber].bought){
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureNumber].bodyTexture);
		}
	}
	
	/// <summary>
	/// Makes the previewed slot the applied skin when it is owned, then redraws the customize
	/// state. The preview now equals the stored slot, so the panel shows the active state. A slot
	/// not owned is ignored.
	/// </summary>
	public void UseTextureButton(){
		switch(customizeMode){
			case 1:
				//motor ksımı bool bought olanlar
				if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentMotorTextureNumber].bought){
					PlayerPrefs.SetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", currentMotorTextureNumber); 
					SetCustomizeModePanel_Motor(currentMotorTextureNumber);
				}
			break;
			
			case 2:
				//player seçili body olanları set edeyim
				if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureNumber].bought){
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);
					SetCustomizeModePanel_Player(currentPlayerBodyTextureNumber);
				}
			break;
			
			case 3:
				//player seçili helmetleri set edeyim
				if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureNumber].bought){
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
					SetCustomizeModePanel_Helmet(currentPlayerHelmetTextureNumber);
				}
			break;
			
			default:
			break;
		}
	}
	
	/// <summary>
	/// Fills the skin dialog with the name and price of the previewed slot for the current mode,
	/// then opens panel 11. An unknown mode still opens it with the texts left from before.
	/// </summary>
	public void BuyTexturePanel(){
		//set varlı buy panelide
		switch(customizeMode){
			case 1:
				panelBuyTextureItem.text = "MOTOR SKIN";
				panelBuyTextureValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentMotorTextureNumber].price.ToString();
			break;
			
			case 2:
				panelBuyTextureItem.text = "PLAYER SKIN";
				panelBuyTextureValue.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureNumber].price.ToString();
			break;
			
			case 3:
				panelBuyTextureItem.text = "HELMET SKIN";
				panelBuyTextureValue.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureNumber].price.ToString();
			break;
			
			default:
			break;
		}
		
		SetCurrentPanel(11);
	}

	/// <summary>
	/// Buys the skin slot that the SetCustomizeModePanel_* methods recorded on the GUI script
	/// (currentTexture, currentBodyTexture, currentHelmetTexture). ChangeCustomizeBodyTexture
	/// passes them the previewed slot, so this matches the preview. On success it charges, marks
	/// the slot owned and applied in memory and PlayerPrefs, saves funds, redraws the panel and
	/// shows success. Otherwise it opens the shop with the negative shortfall.
	/// </summary>
	public void BuyTextureButton(){
		switch(customizeMode){
			case 1:
			int currentTextureTemp = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().currentTexture;
				if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentTextureTemp].price){
					mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentTextureTemp].price;
					motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentTextureTemp].bought = true;
					PlayerPrefs.SetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", currentTextureTemp);
					PlayerPrefs.SetInt(motorbikes[currentBikeNumber].name + "MotorBodyTexture" + currentTextureTemp, 1);
					SIS.DBManager.SetFunds("MyMoney", mymoney);

					SetCustomizeModePanel_Motor(currentTextureTemp);
					SetCurrentPanel(13);
					// Only the bike branch re-runs SelectCustomizeMode, which puts back the bike
					// camera and model and previews the newly stored slot.
					SelectCustomizeMode(1);
					SetTopPanelValues();
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[currentTextureTemp].price;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
			break;
			
			case 2:
			int currentPlayerBodyTextureTemp = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().currentBodyTexture;
				if(mymoney >= players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureTemp].price){
					mymoney -= players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureTemp].price;
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureTemp].bought = true;
					
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureTemp);
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerBodyTexture" + currentPlayerBodyTextureTemp, 1);
					SIS.DBManager.SetFunds("MyMoney", mymoney);

					SetCustomizeModePanel_Player(currentPlayerBodyTextureTemp);
					SetCurrentPanel(13);
					SetTopPanelValues();
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[currentPlayerBodyTextureTemp].price;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
			break;
			
			case 3:
			int currentPlayerHelmetTextureTemp = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().currentHelmetTexture;
				if(mymoney >= players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureTemp].price){
					mymoney -= players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureTemp].price;
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureTemp].bought = true;
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureTemp);
					PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerHelmetTexture" + currentPlayerHelmetTextureTemp, 1);
					SIS.DBManager.SetFunds("MyMoney", mymoney);

					SetCustomizeModePanel_Helmet(currentPlayerHelmetTextureTemp);
					SetCurrentPanel(13);
					SetTopPanelValues();
				}else{
					SetCurrentPanel(5);
					shopYouNeedText.gameObject.SetActive(true);
					youNeedPanel.SetActive(true);
					youNeedMoney = mymoney - players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[currentPlayerHelmetTextureTemp].price;
					shopYouNeedText.text = youNeedMoney.ToString("N0");
				}
			break;
			
			default:
			break;
		}
	}
	
	/// <summary>
	/// Continue button of the success panel. It returns to lastPanel, which the purchase dialog
	/// set.
	/// </summary>
	public void SetSuccesPaymentPanel(){
		SetCurrentPanel(lastPanel);
	}
	
	//set panel kontolleri bought olanlar görülecek
	private void SetCustomizeModePanel_Motor(int actualTemp){
		// Shows or hides the lock images of slots 1 to 3 from the owned flags. The loop runs over
		// the bike's skin count, and indices above 3 change nothing.
		for(int i = 0 ; i < motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length ; i++){
			if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[i].bought){
				if(i == 1)
				panelCustomize.lockImage1.SetActive(false);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(false);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(false);
			}else{
				if(i == 1)
				panelCustomize.lockImage1.SetActive(true);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(true);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(true);
			}
		}
		
		//onceki basisula karşılar
		motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().currentTexture = actualTemp;
		// The applied slot comes from PlayerPrefs, while ownership and price come from the
		// previewed field slot. Example: applied 2 and preview 2 owned shows the active panel;
		// preview 1 owned shows its-yours; preview 3 not owned shows the buy panel with slot 3's
		// price.
		int currentMotorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", this.currentMotorTextureNumber);
		bool motorBought = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[this.currentMotorTextureNumber].bought;
		
		panelCustomize.priceValueText.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[this.currentMotorTextureNumber].price.ToString();
		if(motorBought){
			if(actualTemp ==  currentMotorTextureNumber){
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(true);
				panelCustomize.itsYoursPanel.SetActive(false);
			}else{
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(false);
				panelCustomize.itsYoursPanel.SetActive(true);	
			}
		}else{
			panelCustomize.buyPanel.SetActive(true);	
			panelCustomize.activePanel.SetActive(false);
			panelCustomize.itsYoursPanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Player-body counterpart of SetCustomizeModePanel_Motor: it sets the locks from bodyTextures,
	/// records actualTemp as currentBodyTexture and picks the active, its-yours or buy panel.
	/// </summary>
	private void SetCustomizeModePanel_Player(int actualTemp){
		for(int i = 0 ; i < players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures.Length ; i++){
			if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[i].bought){
				if(i == 1)
				panelCustomize.lockImage1.SetActive(false);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(false);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(false);
			}else{
				if(i == 1)
				panelCustomize.lockImage1.SetActive(true);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(true);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(true);
			}
		}
		
		//onceki basisula karşılar
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().currentBodyTexture = actualTemp;
		// Compares the stored applied body slot with actualTemp, while ownership and price come
		// from the previewed field slot.
		int currentPlayerBodyTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", this.currentPlayerBodyTextureNumber);
		bool bodyBought = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[this.currentPlayerBodyTextureNumber].bought;
		
		panelCustomize.priceValueText.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[this.currentPlayerBodyTextureNumber].price.ToString();
		if(bodyBought){
			if(actualTemp ==  currentPlayerBodyTextureNumber){
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(true);
				panelCustomize.itsYoursPanel.SetActive(false);
			}else{
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(false);
				panelCustomize.itsYoursPanel.SetActive(true);	
			}
		}else{
			panelCustomize.buyPanel.SetActive(true);	
			panelCustomize.activePanel.SetActive(false);
			panelCustomize.itsYoursPanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Helmet counterpart of SetCustomizeModePanel_Motor: it sets the locks from helmetTextures,
	/// records actualTemp as currentHelmetTexture and picks the active, its-yours or buy panel.
	/// </summary>
	private void SetCustomizeModePanel_Helmet(int actualTemp){
		for(int i = 0 ; i < players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures.Length ; i++){
			if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[i].bought){
				if(i == 1)
				panelCustomize.lockImage1.SetActive(false);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(false);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(false);
			}else{
				if(i == 1)
				panelCustomize.lockImage1.SetActive(true);
				if(i == 2)
				panelCustomize.lockImage2.SetActive(true);
				if(i == 3)
				panelCustomize.lockImage3.SetActive(true);
			}
		}
		
		//onceki basisula karşılar
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().currentHelmetTexture = actualTemp;
		// Compares the stored applied helmet slot with actualTemp, while ownership and price come
		// from the previewed field slot.
		int currentPlayerHelmetTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", this.currentPlayerHelmetTextureNumber);
		bool bodyBought = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[this.currentPlayerHelmetTextureNumber].bought;
		
		panelCustomize.priceValueText.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[this.currentPlayerHelmetTextureNumber].price.ToString();
		if(bodyBought){
			if(actualTemp ==  currentPlayerHelmetTextureNumber){
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(true);
				panelCustomize.itsYoursPanel.SetActive(false);
			}else{
				panelCustomize.buyPanel.SetActive(false);	
				panelCustomize.activePanel.SetActive(false);
				panelCustomize.itsYoursPanel.SetActive(true);	
			}
		}else{
			panelCustomize.buyPanel.SetActive(true);	
			panelCustomize.activePanel.SetActive(false);
			panelCustomize.itsYoursPanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// SetTexture first puts the stored skins back on all three materials, so a preview in one mode
	/// does not stay on the other parts. The caller then sets its own material afterwards to show
	/// the preview.
	/// </summary>
	public void SetCustomizeModePanel(int actualTemp){
		//set customize panel bought of truelarin toggleOn tamamını kapatalım bir yerdenden açılsın
		//bu fonksiyon secilen motor playerın customize panelinde nelerin seçili olduğunu belleme sağlıyor
		SetTexture();
		switch(customizeMode){
			
			case 1:
			SetCustomizeModePanel_Motor(actualTemp);
			break;
			
			case 2:
			SetCustomizeModePanel_Player(actualTemp);
			break;
			
			case 3:
			SetCustomizeModePanel_Helmet(actualTemp);
			break;
		
			default:
			break;
		}
	}
	
	/// <summary>
	/// Switches the customize target. It reloads the chosen player, sets the three mode toggles,
	/// moves the camera (2 bike, 3 body, 4 helmet) and shows either the bike model or the player
	/// model. It then previews the stored slot for that target, which redraws the panel and the
	/// slot toggles.
	/// </summary>
	public void SelectCustomizeMode(int customizeTemp){
		//modumuzu set edelim
		customizeMode = customizeTemp;
		
		currentPlayerNumber = PlayerPrefs.GetInt("PlayerChoosed",0);
		
		switch(customizeTemp){
			case 1:
				panelCustomize.MotorSelect.isOn = true;
				panelCustomize.PlayerSelect.isOn = false;
				panelCustomize.HelmetSelect.isOn = false;
				
				ChangeCameraPosition(2);
				
				playerModels[currentPlayerNumber].SetActive(false);
				motorbikeModels[currentBikeNumber].SetActive(true);
				int motorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", this.currentMotorTextureNumber);
				ChangeCustomizeBodyTexture(motorTextureNumber);
				break;
			
			case 2:
				panelCustomize.MotorSelect.isOn = false;
				panelCustomize.PlayerSelect.isOn = true;
				panelCustomize.HelmetSelect.isOn = false;
				
				ChangeCameraPosition(3);
				
				playerModels[currentPlayerNumber].SetActive(true);
				motorbikeModels[currentBikeNumber].SetActive(false);
				
				int playerTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", this.currentPlayerBodyTextureNumber);
				ChangeCustomizeBodyTexture(playerTextureNumber);

				break;
			
			case 3:
				panelCustomize.MotorSelect.isOn = false;
				panelCustomize.PlayerSelect.isOn = false;
				panelCustomize.HelmetSelect.isOn = true;
				
				ChangeCameraPosition(4);
				
				playerModels[currentPlayerNumber].SetActive(true);
				motorbikeModels[currentBikeNumber].SetActive(false);
				
				int helmetNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", this.currentPlayerHelmetTextureNumber);
				ChangeCustomizeBodyTexture(helmetNumber);
				
				break;
				
			default:
				break;
		}
	}
	
	/// <summary>
	/// Previews slot select (0 to 3) for the current mode. The four slot toggles and their
	/// background sprites assume at least four skins in each array. The preview field is set first
	/// because the panel methods read it. The material is set after SetCustomizeModePanel, because
	/// that call's SetTexture would otherwise overwrite the preview.
	/// </summary>
	public void ChangeCustomizeBodyTexture(int select){
		switch(customizeMode){
			//motor bodytexture customize texture slecteleri
			case 1:
				currentMotorTextureNumber = select;
				SetCustomizeModePanel(select);
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.SetTexture("_MainTex", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[select].bodyTexture);
				//guiya arka planı atanıyor
				panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[0].guiTexture;
				panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[1].guiTexture;
				panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[2].guiTexture;
				panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[3].guiTexture;	
				switch(select){
					case 0:
					panelCustomize.Select1.isOn = true;
					panelCustomize.Select2.isOn = false;
					panelCustomize.Select3.isOn = false;
					panelCustomize.Select4.isOn = false;
					break;
					
					case 1:
					panelCustomize.Select1.isOn = false;
					panelCustomize.Select2.isOn = true;
					panelCustomize.Select3.isOn = false;
					panelCustomize.Select4.isOn = false;
					break;
					
					case 2:
					panelCustomize.Select1.isOn = false;
					panelCustomize.Select2.isOn = false;
					panelCustomize.Select3.isOn = true;
					panelCustomize.Select4.isOn = false;
					break;
					
					case 3:
					panelCustomize.Select1.isOn = false;
					panelCustomize.Select2.isOn = false;
					panelCustomize.Select3.isOn = false;
					panelCustomize.Select4.isOn = true;
					break;
					
					default:
					break;
				}
			break;
			
			//player body texture customize texture slecteleri
			case 2:
				currentPlayerBodyTextureNumber = select;
				// The stored helmet, defaulting to 0, is put back on while a body is previewed, so
				// the helmet shown is the applied one.
				int tempHelment = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", 0);
				SetCustomizeModePanel(select);
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[select].bodyTexture);
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[tempHelment].bodyTexture);
				
				//eğer baska helmeti bodyi seçili değilse defultu playere ekle
				if(tempHelment != 0){
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
					playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
				}else{
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
					playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
				}
				//guiya arka planı atanıyor
				panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[0].guiTexture;
				panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[1].guiTexture;
				panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[2].guiTexture;
				panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[3].guiTexture;	
				
				// This switch runs after the winter check on the stored helmet above, so for slots
				// 0 to 3 the clothing state ends up following the previewed body: slot 0 turns
				// winter off and slots 1 to 3 turn winter clothes on.
				switch(select){
					case 0:
						panelCustomize.Select1.isOn = true;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
					break;
					
					case 1:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = true;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
					break;
					
					case 2:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = true;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
					break;
					
					case 3:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = true;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
					break;
					
					default:
					break;
				}
			break;
			
			//player helmetı texture customize texture slecteleri
			case 3:
				currentPlayerHelmetTextureNumber = select;
				// The stored body, defaulting to 0, is put back on while a helmet is previewed.
				int tempBody = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", 0);
				SetCustomizeModePanel(select);
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[select].bodyTexture);
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyMaterial.SetTexture("_MainTex", players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[tempBody].bodyTexture);
				
				if(tempBody != 0){
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
					playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterClothes();
				}else{
					players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
					playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
				}
				//guiya arka planı atanıyor
				panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[0].guiTexture;
				panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[1].guiTexture;
				panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[2].guiTexture;
				panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[3].guiTexture;	
				
				// For slots 1 to 3, TurnOnWinterHelmet receives the slot number. Slot 0 turns
				// winter off. This runs after the check on the stored body above, so it decides
				// the final state.
				switch(select){
					case 0:
						panelCustomize.Select1.isOn = true;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOffWinter();
					break;
					
					case 1:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = true;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(1);
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(1);
					break;
					
					case 2:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = true;
						panelCustomize.Select4.isOn = false;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(2);
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(2);
					break;
					
					case 3:
						panelCustomize.Select1.isOn = false;
						panelCustomize.Select2.isOn = false;
						panelCustomize.Select3.isOn = false;
						panelCustomize.Select4.isOn = true;
						players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(3);
						playerModels[currentPlayerNumber].GetComponent<PlayerGUIDetails>().TurnOnWinterHelmet(3);
					break;
					
					default:
					break;
				}
				
			break;
			
			default:
			break;
		}
	}
	
	/// <summary>
	/// Copies the position and rotation of cameraPositions[position] to the main camera, which
	/// needs five entries for cases 0 to 4. Position 0 also resets the customize toggles to the
	/// bike. Position 1 hides the player model and shows the current bike. Other values do nothing.
	/// </summary>
	public void ChangeCameraPosition(int position){
		switch(position){
			//olurda
			case 0: 
				Camera.main.transform.position = cameraPositions[0].position;
				Camera.main.transform.rotation = cameraPositions[0].rotation;
				panelCustomize.MotorSelect.isOn = true;
				panelCustomize.PlayerSelect.isOn = false;
				panelCustomize.HelmetSelect.isOn = false;
			break;
			
			//garage
			case 1: 
				Camera.main.transform.position = cameraPositions[1].position;
				Camera.main.transform.rotation = cameraPositions[1].rotation;
				playerModels[currentPlayerNumber].SetActive(false);
				motorbikeModels[currentBikeNumber].SetActive(true);
			break;
			
			//motor coz
			case 2: 
				Camera.main.transform.position = cameraPositions[2].position;
				Camera.main.transform.rotation = cameraPositions[2].rotation;
			break;
			
			//player coz
			case 3: 
				Camera.main.transform.position = cameraPositions[3].position;
				Camera.main.transform.rotation = cameraPositions[3].rotation;
			break;
			
			//helmet coz
			case 4: 
				Camera.main.transform.position = cameraPositions[4].position;
				Camera.main.transform.rotation = cameraPositions[4].rotation;
			break;
			
			default:
				break;
		}
	}
	
	/// <summary>
	/// Applies the saved settings. Sound and music default to on, the control mode to 0 (simple
	/// buttons) and quality to 1. Each setter writes its key back, so missing keys are created
	/// here.
	/// </summary>
	public void SetSettingPanelDefaultValues(){
		int audioTemp = PlayerPrefs.GetInt("AudioActive",1);
		if(audioTemp == 1){
			EnableSoundButton();
		}else{
			DisableSoundButton();
		}
		
		int musicTemp = PlayerPrefs.GetInt("MusicActive",1);
		if(musicTemp == 1){
			EnableMusicButton();
		}else{
			DisableMusicButton();
		}
		
		int controlTemp = PlayerPrefs.GetInt("ControlMode",0);
		if(controlTemp == 0){
			SetSimpleButtonControl();
		}else{
			SetTiltControl();
		}
		
		int qualityTemp = PlayerPrefs.GetInt("QualitySettings",1);
		QualitySetting(qualityTemp);
	}
	
	//quality setting toggles
	public void QualitySetting(int quality){
		//panel değerleri
		switch(quality){
			// Turns on only the toggle for the chosen level. A level outside 0 to 3 leaves the
			// toggles as they were but is still applied and saved below.
			case 0:
				panelSettings.qualityLow.isOn = true;
				panelSettings.qualityMedium.isOn = false;
				panelSettings.qualityHigh.isOn = false;
				panelSettings.qualityUltra.isOn = false;
			break;
			
			case 1:
				panelSettings.qualityLow.isOn = false;
				panelSettings.qualityMedium.isOn = true;
				panelSettings.qualityHigh.isOn = false;
				panelSettings.qualityUltra.isOn = false;
			break;
			
			case 2:
				panelSettings.qualityLow.isOn = false;
				panelSettings.qualityMedium.isOn = false;
				panelSettings.qualityHigh.isOn = true;
				panelSettings.qualityUltra.isOn = false;
			break;
			
			case 3:
				panelSettings.qualityLow.isOn = false;
				panelSettings.qualityMedium.isOn = false;
				panelSettings.qualityHigh.isOn = false;
				panelSettings.qualityUltra.isOn = true;
			break;
			
			default:
			break;
			
		}
		// The second argument applies expensive changes such as anti-aliasing immediately. The
		// level is then saved for SetSettingPanelDefaultValues.
		QualitySettings.SetQualityLevel(quality,true);
		PlayerPrefs.SetInt("QualitySettings",quality);
	}
	
	/// <summary>
	/// Lets a UI button set the Back target before opening a panel whose case does not set
	/// lastPanel itself.
	/// </summary>
	public void SaveLastPanelNumber(int panel){
		lastPanel = panel;
	}
	
	/// <summary>
	/// Deletes every PlayerPrefs key, including bike ownership, levels, skins, scores, settings and
	/// the rate-prompt counters. It then reloads scene 0, so Awake and Init rebuild the defaults.
	/// Coins are kept by SIS.DBManager, and this call does not touch them.
	/// </summary>
	public void EraseSave(){
		PlayerPrefs.DeleteAll();
		currentBikeNumber = 0;
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Sound is global: AudioListener.volume scales every source, including this object's music.
	/// </summary>
	public void EnableSoundButton(){
		AudioListener.volume = 1f;
		PlayerPrefs.SetInt("AudioActive",1);
		panelSettings.soundOn.isOn = true;
		panelSettings.soundOff.isOn = false;
	}
	
	public void DisableSoundButton(){
		AudioListener.volume = 0f;
		PlayerPrefs.SetInt("AudioActive",0);
		panelSettings.soundOn.isOn = false;
		panelSettings.soundOff.isOn = true;
	}
	
	/// <summary>
	/// Works only when this object has an AudioSource. Without one, neither the key nor the toggles
	/// change.
	/// </summary>
	public void EnableMusicButton(){
		if(GetComponent<AudioSource>() != null){
			GetComponent<AudioSource>().mute = false;
			PlayerPrefs.SetInt("MusicActive",1);
			panelSettings.musicOn.isOn = true;
			panelSettings.musicOff.isOn = false;
		}
	}
	
	/// <summary>
	/// Mutes only this object's AudioSource, leaving the global volume as it is.
	/// </summary>
	public void DisableMusicButton(){
		if(GetComponent<AudioSource>() != null){
			GetComponent<AudioSource>().mute = true;
			PlayerPrefs.SetInt("MusicActive",0);
			panelSettings.musicOn.isOn = false;
			panelSettings.musicOff.isOn = true;
		}
	}
	
	/// <summary>
	/// Stores control mode 1 for tilt. SetSettingPanelDefaultValues treats any non-zero value as
	/// tilt.
	/// </summary>
	public void SetTiltControl(){
		PlayerPrefs.SetInt("ControlMode",1);
		panelSettings.simpleControl.isOn = false;
		panelSettings.tiltControl.isOn = true;
	}
	
	public void SetSimpleButtonControl(){
		PlayerPrefs.SetInt("ControlMode",0);
		panelSettings.simpleControl.isOn = true;
		panelSettings.tiltControl.isOn = false;
	}

	//rate dialog codes
	public void ClickYes(){
		// State 1 means the user agreed to rate, and RateDialogStart never shows the prompt again.
		// The store page is built from packageName.
		PlayerPrefs.SetInt("RateDialog",1);
		Application.OpenURL("market://details?id=" + packageName);
		panelRateDialog.SetActive(false);
	}
	
	public void ClickNo(){
		// State 2 means "no"; RateDialogStart asks again once the launch counter reaches 10.
		panelRateDialog.SetActive(false);
		PlayerPrefs.SetInt("RateDialog",2);
	}
	
	public void ClickRemindMeLater(){
		// State 3 means "later"; RateDialogStart asks again once the launch counter reaches 4.
		panelRateDialog.SetActive(false);
		PlayerPrefs.SetInt("RateDialog",3);
	}
	
	/// <summary>
	/// Counts launches in "RateNumber" and shows the prompt from the result and the answer state in
	/// "RateDialog". The counter checks below read the value after it has been incremented. With no
	/// answer (0), the prompt appears on every launch from the second on. Example for "later":
	/// answered when the counter became 2, so launches raise it to 3 and then 4, the prompt
	/// appears, and the counter and state reset to 1 and 0.
	/// </summary>
	public void RateDialogStart(){
		int RateNumber = PlayerPrefs.GetInt("RateNumber", 0);
		panelRateDialog.SetActive(false);
		if(PlayerPrefs.GetInt("RateNumber", 0) >=1 && PlayerPrefs.GetInt("RateDialog", 0)==0){
			panelRateDialog.SetActive(true);
		}
		RateNumber++;
		PlayerPrefs.SetInt("RateNumber", RateNumber);
		if(packageName != null){
			PlayerPrefs.SetString("packagename", packageName);
		}else{
			PlayerPrefs.SetString("packagename", " ");
		}
		
		if(publisherName != null){
			PlayerPrefs.SetString("developername", publisherName);
		}else{
			PlayerPrefs.SetString("developername", " ");	
		}
		
		// A "yes" answer hides the prompt even if the first check showed it.
		if(PlayerPrefs.GetInt("RateDialog", 0)==1){
			panelRateDialog.SetActive(false);
		}
		
		//rate numberde 10 sonra player no like dediyse bir daha sorsun
		if(PlayerPrefs.GetInt("RateNumber", 0)==10 && PlayerPrefs.GetInt("RateDialog", 0)!=1 && PlayerPrefs.GetInt("RateDialog", 0)==2){
			panelRateDialog.SetActive(true);
			PlayerPrefs.SetInt("RateNumber", 1);
			PlayerPrefs.SetInt("RateDialog", 0);
		}
		
		//rate numberde 4 sonra player remindme link dediyse bir daha sorsun
		if(PlayerPrefs.GetInt("RateNumber", 0)==4 && PlayerPrefs.GetInt("RateDialog", 0)!=1 && PlayerPrefs.GetInt("RateDialog", 0)==3){
			panelRateDialog.SetActive(true);
			PlayerPrefs.SetInt("RateNumber", 1);
			PlayerPrefs.SetInt("RateDialog", 0);
		}
	}
	
	//main panel button clicks
	public void ClickRideButton(){
		// Opens mode select (panel 2), which also resets the mode to bowling and rolls the
		// weather.
		SetCurrentPanel(2);
	}
	
	/// <summary>
	/// Opens the garage (panel 1).
	/// </summary>
	public void ClickGarageButton(){
		SetCurrentPanel(1);
	}
	
	/// <summary>
	/// Opens the statistics panel (8), which reloads the scores and sign-in state.
	/// </summary>
	public void ClickGoogleServiceButton(){
		SetCurrentPanel(8);
	}
	
	/// <summary>
	/// Opens the rewards panel (12).
	/// </summary>
	public void ClickRewardsButton(){
		SetCurrentPanel(12);
	}
	
	/// <summary>
	/// Opens the store search for publisherName.
	/// </summary>
	public void ClickMoreButton(){
		Application.OpenURL("market://search?q=pub:" + publisherName);
	}
	
	public void ClickAchievementButton(){
		// Shows the achievements UI of Social.Active, the Play Games platform once Start has
		// activated it.
		Social.ShowAchievementsUI();
	}
	
	public void ClickLeaderBoardButton(){
		// Shows the leaderboard UI of Social.Active.
		Social.ShowLeaderboardUI();
	}
	
	public void ClickSettingsButton(){
		// Opens settings (panel 6).
		SetCurrentPanel(6);
	}
	
	public void ClickShopButton(){
		// Opens the shop over the current panel.
		SetCurrentPanel(5);
	}

	public void ClickExitNoButton(){
		// Returns from the exit confirmation to the main panel.
		SetCurrentPanel(0);
	}
	
	public void ClickExitYesButton(){
		Application.Quit();
	}
	
	public void ClickBackButton(){
		// Returns to lastPanel as the last opened panel set it.
		SetCurrentPanel(lastPanel);
	}
	
	public void ClickShopBackButton(){
		// Closes the shop by redrawing the panel beneath it, which the shop left in currentPanel.
		SetCurrentPanel(currentPanel);
	}
	
	public void ClickBuyTextureBackButton(){
		// Returns from the skin dialog to customize, then re-runs SelectCustomizeMode so the
		// camera, the model and the previewed stored slot match the current mode again.
		SetCurrentPanel(lastPanel);
		SelectCustomizeMode(customizeMode);
	}
	
	/// <summary>
	/// Adds purchased coins to the negative shortfall and hides the shortfall display once it
	/// reaches zero. Example: -200 + 150 = -50 still shows "-50"; a further 100 gives 50 and hides
	/// it. This method does not change funds; SetTopPanelValues re-reads them from SIS.DBManager.
	/// </summary>
	public void BuyShopItem(int money){
		youNeedMoney = youNeedMoney + money;
		if(youNeedMoney >= 0){
			shopYouNeedText.gameObject.SetActive(false);
			youNeedPanel.SetActive(false);
			shopYouNeedText.text = "0";
		}
		SetTopPanelValues();
	}
	
	/// <summary>
	/// Deletes all PlayerPrefs and resets each bike's stats to its MIN values and its levels to 1
	/// on the components themselves. For bikes that are not quads it also resets BikeControl's
	/// power, brake and steering settings to their minimums. When LoadMotorbikesArrayClass runs
	/// later, it recomputes the stats as MIN plus 5 at level 1.
	/// </summary>
	public void ResetMotorbikePrefabs(){
		PlayerPrefs.DeleteAll();
		for(int i = 0 ; i < motorbikes.Length ; i++){
			if(!motorbikes[i].GetComponent<MotorbikeGUIDetails>().isQuad){
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().power = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_power;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().handling = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_handling;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().braking = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_braking;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().HandlingLevel = 1;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().PowerLevel = 1;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().BrakingLevel = 1;
				
				motorbikes[i].GetComponent<BikeControl>().bikeSetting.bikePower = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinBikePower;
				motorbikes[i].GetComponent<BikeControl>().bikeSetting.brakePower = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinBrakePower;
				motorbikes[i].GetComponent<BikeControl>().bikeSetting.maxSteerAngle = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinMaxSteerAngle;
			}else{
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().power = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_power;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().handling = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_handling;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().braking = motorbikes[i].GetComponent<MotorbikeGUIDetails>().MIN_braking;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().HandlingLevel = 1;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().PowerLevel = 1;
				motorbikes[i].GetComponent<MotorbikeGUIDetails>().BrakingLevel = 1;
			}
		}
	}
}
