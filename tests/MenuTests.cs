using SIS;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void M1_LaunchAppliesSettingsShowsCoinsAndOwnsTheFirstTwoBikes() {
		PlayerPrefs.SetInt("AudioActive", 0);
		PlayerPrefs.SetInt("QualitySettings", 3);
		DBManager.SetFunds("MyMoney", 2500);
		Host.Launch();
		Assert.True(Menu.panelSettings.soundOff.isOn);
		Assert.True(Menu.panelSettings.qualityUltra.isOn);
		Assert.True(Menu.panelMain.activeSelf);
		Assert.Equal("2,500", Menu.panelTop.scoreText.text);
		Assert.Equal("1.0X", Menu.panelGarage.MultiplyText.text);
		Assert.True(Menu.motorbikes[0].GetComponent<MotorbikeGUIDetails>().Bought);
		Assert.True(Menu.motorbikes[1].GetComponent<MotorbikeGUIDetails>().Bought);
		Assert.False(Menu.motorbikes[2].GetComponent<MotorbikeGUIDetails>().Bought);
		Assert.Equal("Local Player", Menu.panelGameService.PlayerText.text);
	}
}
