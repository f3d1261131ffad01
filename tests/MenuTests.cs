/*
 * Drives the main menu through Host commands and checks what it shows and saves. It covers the
 * launch state, panel navigation, stepping through the garage, buying bikes and upgrades, skins,
 * mode choice, settings, save wipe, the rate dialog, rewards and game-service posting. Each test
 * writes PlayerPrefs or DBManager funds before Host.Launch, because launch reads them. It then
 * runs menu methods by name and reads the resulting UI through Menu and the Bike and Rider
 * helpers. A second Host.Launch inside one test reopens the game on the same prefs file, which is
 * how persistence is checked.
 */
using GooglePlayGames;
using SIS;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class MenuTests : GameTest {
	/// <summary>
	/// Reads the GUI details of the garage bike at index i. Going by the names the garage shows in
	/// these tests, index 0 is Scout, 1 is Ranger and 4 is Titan.
	/// </summary>
	static MotorbikeGUIDetails Bike(int i) { return Menu.motorbikes[i].GetComponent<MotorbikeGUIDetails>(); }
	/// <summary>
	/// Only the first rider entry is read; its helmet material is what the helmet-skin test checks.
	/// </summary>
	static PlayerGUIDetails Rider { get { return Menu.players[0].GetComponent<PlayerGUIDetails>(); } }

	/// <summary>
	/// Funds and settings are written before launch so the menu picks them up: AudioActive 0 turns
	/// on the sound-off toggle and quality 3 selects Ultra. 2500 coins show as "2,500" with a group
	/// separator, and Scout's multiplier shows as 1.0X. The first two bikes count as owned without
	/// any purchase. The player name shows even though the base class signed out, so launch signs
	/// back in.
	/// </summary>
	[Fact]
	public void LaunchAppliesSettingsShowsCoinsAndOwnsTheFirstTwoBikes() {
		PlayerPrefs.SetInt("AudioActive", 0);
		PlayerPrefs.SetInt("QualitySettings", 3);
		DBManager.SetFunds("MyMoney", 2500);
		Host.Launch();
		Assert.True(Menu.panelSettings.soundOff.isOn);
		Assert.True(Menu.panelSettings.qualityUltra.isOn);
		Assert.True(Menu.panelMain.activeSelf);
		Assert.Equal("2,500", Menu.panelTop.scoreText.text);
		Assert.Equal("1.0X", Menu.panelGarage.MultiplyText.text);
		Assert.True(Bike(0).Bought);
		Assert.True(Bike(1).Bought);
		Assert.False(Bike(2).Bought);
		Assert.Equal("Local Player", Menu.panelGameService.PlayerText.text);
	}

	/// <summary>
	/// Escape acts as back, so from settings it returns to main. The shop opened from rewards goes
	/// back to rewards, not to main. From rewards, the first escape returns to main and the second
	/// opens the exit prompt. No closes the prompt, and Yes sets the player loop's quit flag.
	/// </summary>
	[Fact]
	public void PanelsOpenAndEscapeAndBackReturn() {
		Host.Launch();
		Run("MainMenuCSharp.ClickSettingsButton");
		Assert.True(Menu.panelSettings.SettingPanelprefab.activeSelf);
		Assert.False(Menu.panelMain.activeSelf);
		Run("key escape");
		Assert.True(Menu.panelMain.activeSelf);
		Run("MainMenuCSharp.ClickGoogleServiceButton", "MainMenuCSharp.ClickBackButton");
		Assert.True(Menu.panelMain.activeSelf);
		Run("MainMenuCSharp.ClickRewardsButton");
		Assert.True(Menu.panelRewards.activeSelf);
		Run("MainMenuCSharp.ClickShopButton");
		Assert.True(Menu.panelCoin.activeSelf);
		Run("MainMenuCSharp.ClickShopBackButton");
		Assert.True(Menu.panelRewards.activeSelf);
		Run("key escape", "key escape");
		Assert.True(Menu.panelExit.activeSelf);
		Run("MainMenuCSharp.ClickExitNoButton");
		Assert.True(Menu.panelMain.activeSelf);
		Run("MainMenuCSharp.ClickExitYesButton");
		Assert.True(PlayerLoop.quit);
	}

	/// <summary>
	/// Panel index 3 is the loading panel; escape there leaves it showing and main hidden.
	/// </summary>
	[Fact]
	public void EscapeOnTheLoadingPanelDoesNothing() {
		Host.Launch();
		Run("MainMenuCSharp.SetCurrentPanel 3", "key escape");
		Assert.True(Menu.panelLoading.LoadingPrefab.activeSelf);
		Assert.False(Menu.panelMain.activeSelf);
	}

	/// <summary>
	/// Stepping to Ranger, which is free and owned, also chooses it, so MotorChoosed becomes 1. The
	/// next bike costs 5000 and has power 145; it only shows the buy button and leaves the choice
	/// at 1. Two more steps reach Titan, the last bike, where the next arrow hides. Four steps back
	/// reach Scout at index 0, where the previous arrow hides and only model 0 is shown.
	/// </summary>
	[Fact]
	public void GarageStepsThroughTheBikesAndChoosesOwnedOnes() {
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickNextMotorbike");
		Assert.Equal("Ranger", Menu.panelGarage.nameText.text);
		Assert.Equal("Free", Menu.panelGarage.priceText.text);
		Assert.Equal("1.1X", Menu.panelGarage.MultiplyText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("MotorChoosed", 0));
		Run("MainMenuCSharp.ClickNextMotorbike");
		Assert.Equal("Price: 5000", Menu.panelGarage.priceText.text);
		Assert.Equal("145 /", Menu.panelGarage.currentPower.text);
		Assert.True(Menu.panelGarage.buyMotorbike.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("MotorChoosed", 0));
		Run("MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike");
		Assert.Equal("Titan", Menu.panelGarage.nameText.text);
		Assert.False(Menu.panelGarage.nextMotorbike.gameObject.activeSelf);
		Run("MainMenuCSharp.ClickPreviousMotorbike", "MainMenuCSharp.ClickPreviousMotorbike", "MainMenuCSharp.ClickPreviousMotorbike", "MainMenuCSharp.ClickPreviousMotorbike");
		Assert.Equal("Scout", Menu.panelGarage.nameText.text);
		Assert.False(Menu.panelGarage.previousMotorbike.gameObject.activeSelf);
		Assert.True(Menu.motorbikeModels[0].activeSelf);
		Assert.False(Menu.motorbikeModels[3].activeSelf);
	}

	/// <summary>
	/// 6000 coins buy the 5000 bike at index 2. The buy panel shows the price, and paying leaves
	/// 6000 - 5000 = 1000, shown as "1,000", and chooses bike 2. Relaunching checks that both the
	/// ownership and the balance were saved.
	/// </summary>
	[Fact]
	public void BuyingABikeWithEnoughCoinsOwnsAndChoosesIt() {
		DBManager.SetFunds("MyMoney", 6000);
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.BuyMotorbikeItem 0");
		Assert.True(Menu.panelBuyMotorbike.activeSelf);
		Assert.Equal("5000", Menu.panelBuyMotorbikeValue.text);
		Run("MainMenuCSharp.BuyPanelBuy");
		Assert.True(Menu.panelBuySucces.activeSelf);
		Assert.Equal("1,000", Menu.panelTop.scoreText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("MotorChoosed", 0));
		Host.Launch();
		Assert.True(Bike(2).Bought);
		Assert.Equal(1000, DBManager.GetFunds("MyMoney"));
	}

	/// <summary>
	/// With 1200 coins against the same 5000 price, paying opens the coin shop, and its need panel
	/// shows 1200 - 5000 = -3800 as "-3,800". Nothing is bought and nothing is charged.
	/// </summary>
	[Fact]
	public void TooFewCoinsOpenTheShopWithTheShortfall() {
		DBManager.SetFunds("MyMoney", 1200);
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.BuyMotorbikeItem 0", "MainMenuCSharp.BuyPanelBuy");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.True(Menu.youNeedPanel.activeSelf);
		Assert.Equal("-3,800", Menu.shopYouNeedText.text);
		Assert.False(Bike(2).Bought);
		Assert.Equal(1200, DBManager.GetFunds("MyMoney"));
	}

	/// <summary>
	/// Upgrade item 1 is power. At level 1 it costs 200, so 1000 drops to 800, level 2 shows with
	/// power 110, and the next price shows 400. Items 2 (handling) and 3 (braking) also cost 200
	/// each at level 1, which leaves 800 - 400 = 400. A ride started afterwards gets the power read
	/// at launch plus 5, and a 30-degree steer angle.
	/// </summary>
	[Fact]
	public void UpgradeRaisesLevelStatAndTheRideSetting() {
		DBManager.SetFunds("MyMoney", 1000);
		Host.Launch();
		float power = Menu.motorbikes[0].GetComponent<BikeControl>().bikeSetting.bikePower;
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1");
		Assert.Equal("POWER UPGRADE 1", Menu.panelBuyUpgradeItem.text);
		Run("MainMenuCSharp.BuyPanelBuy", "MainMenuCSharp.SetSuccesPaymentPanel");
		Assert.Equal("lvl 2", Menu.panelGarage.CurrentPowerLevel.text);
		Assert.Equal("110 /", Menu.panelGarage.currentPower.text);
		Assert.Equal("400", Menu.panelGarage.buyPowerValue.text);
		Assert.Equal("800", Menu.panelTop.scoreText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("Scoutpowerlevel", 1));
		Run("MainMenuCSharp.BuyMotorbikeItem 2", "MainMenuCSharp.BuyPanelBuy", "MainMenuCSharp.BuyMotorbikeItem 3", "MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(400, DBManager.GetFunds("MyMoney"));
		Assert.Equal("lvl 2", Menu.panelGarage.CurrentBrakingLevel.text);
		Run("MainMenuCSharp.ClickRideButton", "MainMenuCSharp.ClickModeStart");
		BikeControl.BikeSetting ride = Ride.target.GetComponent<BikeControl>().bikeSetting;
		Assert.Equal(power + 5, ride.bikePower);
		Assert.Equal(30, ride.maxSteerAngle);
	}

	/// <summary>
	/// Handling is seeded at level 3 and braking at level 5. The prices seen here run at 200 times
	/// the current level: level 3 handling costs 600, which leaves 400 and raises handling to 4.
	/// Braking at level 5 shows MAX, and its buy item keeps the garage open without the upgrade
	/// panel. Level 4 handling then costs 800, so 400 coins fall short by 400 and the level stays
	/// at 4.
	/// </summary>
	[Fact]
	public void UpgradesStopAtLevelFiveAndChargeTheirLevelsPrice() {
		DBManager.SetFunds("MyMoney", 1000);
		PlayerPrefs.SetInt("Scouthandlinglevel", 3);
		PlayerPrefs.SetInt("Scoutbrakinglevel", 5);
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 2");
		Assert.Equal("600", Menu.panelBuyUpgradeValue.text);
		Run("MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(400, DBManager.GetFunds("MyMoney"));
		Assert.Equal(4, PlayerPrefs.GetInt("Scouthandlinglevel", 1));
		Run("MainMenuCSharp.SetSuccesPaymentPanel");
		Assert.Equal("MAX", Menu.panelGarage.buyBrakingValue.text);
		Run("MainMenuCSharp.BuyMotorbikeItem 3");
		Assert.True(Menu.panelGarage.garagePrefab.activeSelf);
		Assert.False(Menu.panelBuyUpgrade.activeSelf);
		Run("MainMenuCSharp.BuyMotorbikeItem 2", "MainMenuCSharp.BuyPanelBuy");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.Equal("-400", Menu.shopYouNeedText.text);
		Assert.Equal(4, PlayerPrefs.GetInt("Scouthandlinglevel", 1));
	}

	/// <summary>
	/// With 100000 coins and the Titan key set, Scout's power upgrade is bought, then the bike
	/// three steps on is upgraded as well. That bike's level reaches 2 while its ride setting stays
	/// at its minimum power. ResetMotorbikePrefabs puts Scout's power setting back to its minimum
	/// and its level back to 1, and deletes the saved coins.
	/// </summary>
	[Fact]
	public void AQuadsUpgradeLeavesItsRideSettingAndResetPutsBikesBack() {
		DBManager.SetFunds("MyMoney", 100000);
		PlayerPrefs.SetInt("Titan", 1);
		Host.Launch();
		BikeControl.BikeSetting quad = Menu.motorbikes[3].GetComponent<BikeControl>().bikeSetting;
		BikeControl.BikeSetting scout = Menu.motorbikes[0].GetComponent<BikeControl>().bikeSetting;
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1", "MainMenuCSharp.BuyPanelBuy", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.BuyMotorbikeItem 1", "MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(2, Bike(3).PowerLevel);
		Assert.Equal(quad.MinBikePower, quad.bikePower);
		Run("MainMenuCSharp.ResetMotorbikePrefabs");
		Assert.Equal(scout.MinBikePower, scout.bikePower);
		Assert.Equal(1, Bike(0).PowerLevel);
		Assert.False(PlayerPrefs.HasKey("MyMoney"));
	}

	/// <summary>
	/// Customize mode 1 is bike body skins, with skin 2 locked. Choosing skin 2 previews it on the
	/// body material at a price of 1000, and backing out restores skin 0. Skin 1 costs 800 - 300 =
	/// 500; it is saved as the current skin and unlocked. Choosing an owned skin shows the
	/// its-yours panel, and Use makes it current again. Skin 3 with 300 coins falls short by 1700,
	/// so it costs 2000.
	/// </summary>
	[Fact]
	public void CustomizePreviewsBuysAndUsesSkins() {
		DBManager.SetFunds("MyMoney", 800);
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.SetCurrentPanel 7", "MainMenuCSharp.SelectCustomizeMode 1");
		Assert.True(Menu.panelCustomize.activePanel.activeSelf);
		Assert.True(Menu.panelCustomize.lockImage2.activeSelf);
		Run("MainMenuCSharp.ChangeCustomizeBodyTexture 2");
		Assert.True(Menu.panelCustomize.buyPanel.activeSelf);
		Assert.Equal("1000", Menu.panelCustomize.priceValueText.text);
		Assert.Same(Bike(0).bodytextures[2].bodyTexture, Bike(0).bodymaterial.GetTexture("_MainTex"));
		Run("MainMenuCSharp.ClickBuyTextureBackButton");
		Assert.Same(Bike(0).bodytextures[0].bodyTexture, Bike(0).bodymaterial.GetTexture("_MainTex"));
		Run("MainMenuCSharp.ChangeCustomizeBodyTexture 1", "MainMenuCSharp.BuyTexturePanel");
		Assert.Equal("MOTOR SKIN", Menu.panelBuyTextureItem.text);
		Run("MainMenuCSharp.BuyTextureButton");
		Assert.True(Menu.panelBuySucces.activeSelf);
		Assert.Equal(300, DBManager.GetFunds("MyMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("Motorbike1currentMotorBodyTexture", 0));
		Assert.False(Menu.panelCustomize.lockImage1.activeSelf);
		Run("MainMenuCSharp.SetSuccesPaymentPanel", "MainMenuCSharp.ChangeCustomizeBodyTexture 0");
		Assert.True(Menu.panelCustomize.itsYoursPanel.activeSelf);
		Run("MainMenuCSharp.UseTextureButton");
		Assert.True(Menu.panelCustomize.activePanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Motorbike1currentMotorBodyTexture", 1));
		Run("MainMenuCSharp.ChangeCustomizeBodyTexture 3", "MainMenuCSharp.BuyTextureButton");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.Equal("-1,700", Menu.shopYouNeedText.text);
	}

	/// <summary>
	/// Customize modes 2 and 3 are rider body and helmet skins. Body skin 1 dresses the preview
	/// model in winter clothes, and helmet skin 2 shows only that winter helmet. The two purchases
	/// together take 1500 of the 5000 coins. Both chosen indexes are saved, and helmet 2's texture
	/// goes onto the rider's helmet material. Choosing helmet 0 hides winter helmet 2 again.
	/// </summary>
	[Fact]
	public void PlayerAndHelmetSkinsWearWinterClothes() {
		DBManager.SetFunds("MyMoney", 5000);
		Host.Launch();
		PlayerGUIDetails model = Menu.playerModels[0].GetComponent<PlayerGUIDetails>();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.SetCurrentPanel 7", "MainMenuCSharp.SelectCustomizeMode 2");
		Assert.True(Menu.playerModels[0].activeSelf);
		Run("MainMenuCSharp.ChangeCustomizeBodyTexture 1");
		Assert.True(model.winterClothes.activeSelf);
		Run("MainMenuCSharp.BuyTextureButton", "MainMenuCSharp.SetSuccesPaymentPanel", "MainMenuCSharp.SelectCustomizeMode 3", "MainMenuCSharp.ChangeCustomizeBodyTexture 2");
		Assert.True(model.winterHelmets[2].activeSelf);
		Assert.False(model.winterHelmets[1].activeSelf);
		Run("MainMenuCSharp.BuyTexturePanel");
		Assert.Equal("HELMET SKIN", Menu.panelBuyTextureItem.text);
		Run("MainMenuCSharp.BuyTextureButton");
		Assert.Equal(3500, DBManager.GetFunds("MyMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("RidercurrentPlayerBodyTexture", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("RidercurrentPlayerHelmetTexture", 0));
		Assert.Same(Rider.helmetTextures[2].bodyTexture, Rider.helmetMaterial.GetTexture("_MainTex"));
		Run("MainMenuCSharp.SetSuccesPaymentPanel", "MainMenuCSharp.ChangeCustomizeBodyTexture 0");
		Assert.False(model.winterHelmets[2].activeSelf);
	}

	/// <summary>
	/// Choosing modes 1 to 5 sets the title, the map sprite and the saved GameMode; bowling is the
	/// default toggle. The loop ends on mode 5, which shows the stored RingScore. Mode 4 shows the
	/// stored high-jump best with two decimals. Starting saves a weather index from 0 to 3, prints
	/// an interstitial and loads level 2 in high mode.
	/// </summary>
	[Fact]
	public void EachModeShowsItsBestAndStartLoadsTheRide() {
		PlayerPrefs.SetInt("RingScore", 777);
		PlayerPrefs.SetFloat("HighMeter", 3.25f);
		Host.Launch();
		string[] names = { "BOWLING MODE", "LONG JUMP MODE", "DARTS MODE", "HIGH JUMP MODE", "BASKETBALL MODE" };
		Run("MainMenuCSharp.ClickRideButton");
		Assert.True(Menu.panelMode.Bowling.isOn);
		for (int mode = 1; mode <= 5; mode++) {
			Run("MainMenuCSharp.ClickModeChoose " + mode);
			Assert.Equal(names[mode - 1], Menu.panelMode.MapModeText.text);
			Assert.Same(Menu.panelMode.modeTextures[mode - 1], Menu.panelMode.MapImage.overrideSprite);
			Assert.Equal(mode, PlayerPrefs.GetInt("GameMode", 0));
		}
		Assert.Equal("Best Score: 777", Menu.panelMode.HighscoreText.text);
		Run("MainMenuCSharp.ClickModeChoose 4");
		Assert.Equal("Best: 3.25 m", Menu.panelMode.BestMeterText.text);
		Assert.InRange(PlayerPrefs.GetInt("weather", -1), 0, 3);
		Assert.Contains("interstitial", Output("MainMenuCSharp.ClickModeStart"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("HIGH", Ride.modeTextTemp.text);
	}

	/// <summary>
	/// Owning no_ads puts the promo animator in its no-ads state at launch, and starting a ride
	/// then shows no interstitial.
	/// </summary>
	[Fact]
	public void NoAdsBoughtShowsNoInterstitial() {
		DBManager.purchases.Add("no_ads");
		Host.Launch();
		Assert.Equal("gameDinamicAds", Menu.DinamicPanel.GetComponent<Animator>().state);
		Run("MainMenuCSharp.ClickRideButton");
		Assert.DoesNotContain("interstitial", Output("MainMenuCSharp.ClickModeStart"));
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// Quality 2 is High. Sound off sets the listener volume to 0, and music off mutes the camera's
	/// audio source. After a relaunch every choice is still shown. Music on unmutes, and simple
	/// button control saves ControlMode 0.
	/// </summary>
	[Fact]
	public void SettingsAreSavedShownAndKeptAcrossLaunches() {
		Host.Launch();
		Run("MainMenuCSharp.ClickSettingsButton", "MainMenuCSharp.QualitySetting 2", "MainMenuCSharp.DisableSoundButton", "MainMenuCSharp.DisableMusicButton", "MainMenuCSharp.SetTiltControl");
		Assert.Equal(2, QualitySettings.level);
		Assert.True(Camera.main.GetComponent<AudioSource>().mute);
		Assert.Equal(0f, AudioListener.volume);
		Host.Launch();
		Run("MainMenuCSharp.ClickSettingsButton");
		Assert.True(Menu.panelSettings.qualityHigh.isOn);
		Assert.False(Menu.panelSettings.qualityMedium.isOn);
		Assert.True(Menu.panelSettings.soundOff.isOn);
		Assert.True(Menu.panelSettings.musicOff.isOn);
		Assert.True(Menu.panelSettings.tiltControl.isOn);
		Run("MainMenuCSharp.EnableMusicButton", "MainMenuCSharp.SetSimpleButtonControl");
		Assert.False(Camera.main.GetComponent<AudioSource>().mute);
		Assert.Equal(0, PlayerPrefs.GetInt("ControlMode", 1));
	}

	/// <summary>
	/// EraseSave clears the funds and the owned bikes and reloads level 0, after which the menu
	/// shows 0 coins on the main panel.
	/// </summary>
	[Fact]
	public void EraseSaveWipesEverythingAndRebuildsLevelZero() {
		DBManager.SetFunds("MyMoney", 5000);
		PlayerPrefs.SetInt("Viper", 1);
		Host.Launch();
		Run("MainMenuCSharp.EraseSave");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, DBManager.GetFunds("MyMoney"));
		Assert.False(PlayerPrefs.HasKey("Viper"));
		Assert.Equal("0", Menu.panelTop.scoreText.text);
		Assert.True(Menu.panelMain.activeSelf);
	}

	/// <summary>
	/// The dialog is hidden on launch 1 and shown on launch 2. After No, it stays hidden through
	/// launches 3 to 9 and returns on launch 10. Remind later hides it on launches 11 and 12 and
	/// shows it on 13. Yes opens the store page, and the dialog then stays hidden for the next 12
	/// launches.
	/// </summary>
	[Fact]
	public void RateDialogCountsLaunchesAndAnswers() {
		Host.Launch();
		Assert.False(Menu.panelRateDialog.activeSelf);
		Host.Launch();
		Assert.True(Menu.panelRateDialog.activeSelf);
		Run("MainMenuCSharp.ClickNo");
		for (int launch = 3; launch < 10; launch++) {
			Host.Launch();
			Assert.False(Menu.panelRateDialog.activeSelf);
		}
		Host.Launch();
		Assert.True(Menu.panelRateDialog.activeSelf);
		Run("MainMenuCSharp.ClickRemindMeLater");
		Host.Launch();
		Host.Launch();
		Assert.False(Menu.panelRateDialog.activeSelf);
		Host.Launch();
		Assert.True(Menu.panelRateDialog.activeSelf);
		Assert.Contains("OpenURL: market://details?id=com.example.motorbike", Output("MainMenuCSharp.ClickYes"));
		for (int launch = 0; launch < 12; launch++) {
			Host.Launch();
			Assert.False(Menu.panelRateDialog.activeSelf);
		}
	}

	/// <summary>
	/// A finished rewarded video adds 1000 coins to the zero balance and refreshes the top bar.
	/// </summary>
	[Fact]
	public void RewardedVideoGivesAThousandCoins() {
		Host.Launch();
		Run("MainMenuCSharp.ClickRewardsButton", "MainMenuCSharp.ShowVideoRewarded");
		Assert.Equal(1000, DBManager.GetFunds("MyMoney"));
		Assert.Equal("1,000", Menu.panelTop.scoreText.text);
	}

	/// <summary>
	/// Launch alone posts nothing. The service panel shows the high-jump best to one decimal
	/// (12.345 as "12.3 m") and the bowling best with a separator. After sign-out the name reads
	/// Unknown. Once signed back in, the high meter is posted in hundredths with the fraction
	/// dropped, so 12.345 gives 1234. Bowling is posted as it is, 1500, and no other score is
	/// posted. Both achievements are unlocked, and the two buttons print them.
	/// </summary>
	[Fact]
	public void SignedInPlayersPostScaledScoresAndAchievements() {
		PlayerPrefs.SetFloat("HighMeter", 12.345f);
		PlayerPrefs.SetInt("BowlingScore", 1500);
		Host.Launch();
		Local services = (Local)Social.Active;
		Assert.Empty(services.scores);
		Run("MainMenuCSharp.ClickGoogleServiceButton");
		Assert.Equal("12.3 m", Menu.panelGameService.BestHighJumpText.text);
		Assert.Equal("1,500", Menu.panelGameService.BowlingScoreText.text);
		Assert.True(Menu.panelGameService.SignOutButton.activeSelf);
		Run("MainMenuCSharp.SignOut");
		Assert.True(Menu.panelGameService.SignInButton.activeSelf);
		Assert.Equal("Unknown", Menu.panelGameService.PlayerText.text);
		Run("MainMenuCSharp.SignIn");
		Assert.Equal("Local Player", Menu.panelGameService.PlayerText.text);
		Run("MainMenuCSharp.CheckLeaderBoard", "MainMenuCSharp.CheckAchievement");
		Assert.Equal(1234, services.scores["LEADERBOARD_ID_HIGH_METER"]);
		Assert.Equal(1500, services.scores["LEADERBOARD_ID_BOWLING"]);
		Assert.Equal(2, services.scores.Count);
		Assert.Equal(new[] { "ACHIEVEMENT_ID_BOWLING_1K", "ACHIEVEMENT_ID_HIGH_JUMP_10M" }, services.achievements.Keys);
		Assert.Contains("LEADERBOARD_ID_BOWLING 1500", Output("MainMenuCSharp.ClickLeaderBoardButton"));
		Assert.Contains("ACHIEVEMENT_ID_HIGH_JUMP_10M 100%", Output("MainMenuCSharp.ClickAchievementButton"));
	}

	/// <summary>
	/// More games opens the publisher's store search. BoughtNoAds enables the promo animator and
	/// moves it to its no-ads state.
	/// </summary>
	[Fact]
	public void MoreGamesOpensThePublisherAndNoAdsAnimates() {
		Host.Launch();
		Assert.Contains("OpenURL: market://search?q=pub:Example Studio", Output("MainMenuCSharp.ClickMoreButton"));
		Run("MainMenuCSharp.BoughtNoAds");
		Animator animator = Menu.DinamicPanel.GetComponent<Animator>();
		Assert.True(animator.enabled);
		Assert.Equal("gameDinamicAds", animator.state);
	}

	/// <summary>
	/// 100 coins against the 200 power upgrade leave a shortfall of 100. Buying 50 leaves the need
	/// panel up; the second 50 covers the rest, hiding the panel and showing 0.
	/// </summary>
	[Fact]
	public void ShopPurchasesLowerTheShortfallUntilItIsCovered() {
		DBManager.SetFunds("MyMoney", 100);
		Host.Launch();
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1", "MainMenuCSharp.BuyPanelBuy");
		Assert.Equal("-100", Menu.shopYouNeedText.text);
		Run("MainMenuCSharp.BuyShopItem 50");
		Assert.True(Menu.youNeedPanel.activeSelf);
		Run("MainMenuCSharp.BuyShopItem 50");
		Assert.False(Menu.youNeedPanel.activeSelf);
		Assert.Equal("0", Menu.shopYouNeedText.text);
	}
}
