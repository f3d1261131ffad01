/*
 * Checks a launched game's ad interval, promotion banner, camera orbit and model animation, using
 * files served from a temporary folder. Each test writes any replies it needs through Serve before
 * calling Host.Launch, then advances with Run and checks saved preferences, component state or
 * logged output. Dispose removes the folder after every test.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SideTests : GameTest {
	/// <summary>
	/// A fresh random folder per test instance keeps one test's served files from reaching another.
	/// </summary>
	readonly string web = Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid());

	// The web folder holding this file at https://host/path.
	void Serve(string hostAndPath, byte[] content) {
		string path = Path.Combine(web, hostAndPath);
		// Nested host and path segments need their parent directories to exist before the write.
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, content);
		// Points the lookup at the folder root, not at the file, so several Serve calls share one
		// root.
		Environment.SetEnvironmentVariable("WEB_FOLDER", web);
	}

	static float Yaw { get { return Camera.main.transform.rotation.eulerAngles.y; } }

	[Fact]
	public void TheAdIntervalIsFetchedAndSaved() {
		Serve("downloads.example/ads.txt", System.Text.Encoding.UTF8.GetBytes("120\n"));
		Host.Launch();
		Run("wait 0.1");
		Assert.Equal(120, PlayerPrefs.GetInt("AdsDelay", 0));
	}

	/// <summary>
	/// The cases expect 10 to be raised to 30, 250 to be lowered to 180, and a non-number to give
	/// 150.
	/// </summary>
	[Theory]
	[InlineData("10", 30)]
	[InlineData("250", 180)]
	[InlineData("soon", 150)]
	public void TheIntervalIsClampedAndAWordFallsBack(string reply, int saved) {
		Serve("downloads.example/ads.txt", System.Text.Encoding.UTF8.GetBytes(reply));
		Host.Launch();
		Run("wait 0.1");
		Assert.Equal(saved, PlayerPrefs.GetInt("AdsDelay", 0));
	}

	[Fact]
	public void OfflineTheOldIntervalIsGone() {
		// With nothing served, a previously stored 99 is expected to be removed rather than kept.
		PlayerPrefs.SetInt("AdsDelay", 99);
		Host.Launch();
		Run("wait 0.1");
		Assert.False(PlayerPrefs.HasKey("AdsDelay"));
	}

	[Fact]
	public void ThePromotionShowsTheFetchedImageAndOpensItsLink() {
		byte[] png = new byte[33];
		// Only the first 24 of the 33 bytes are set; the rest stay zero.
		new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 120, 0, 0, 0, 60 }.CopyTo(png, 0);
		Serve("promo.example/banner.png", png);
		Serve("promo.example/link.txt", System.Text.Encoding.UTF8.GetBytes("https://store.example/app"));
		Host.Launch();
		ImageDownload promotion = GameObject.Find("ImageDownload").GetComponent<ImageDownload>();
		Assert.True(promotion.publisherText.enabled);
		Run("wait 0.1");
		Assert.Equal(120f, promotion.DownloadButtonImage.sprite.rect.width);
		Assert.Equal(60f, promotion.DownloadButtonImage.sprite.rect.height);
		Assert.False(promotion.publisherText.enabled);
		Assert.Contains("OpenURL: https://store.example/app", Output("ImageDownload.ButtonClick"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void OfflineOrWithNoPromotionServedTheNameStaysAndTheSearchOpens(bool online) {
		// Even online, nothing is served under promo.example, so both cases expect the publisher
		// name and the search link.
		if (online) Serve("downloads.example/ads.txt", new byte[] { (byte)'9' });
		Host.Launch();
		Run("wait 0.1");
		ImageDownload promotion = GameObject.Find("ImageDownload").GetComponent<ImageDownload>();
		Assert.Equal("Example Studio", promotion.publisherText.text);
		Assert.True(promotion.publisherText.enabled);
		Assert.Contains("OpenURL: market://search?q=pub:Example Studio", Output("ImageDownload.ButtonClick"));
	}

	[Fact]
	public void TheCameraOrbitsSlowlyAndASwipeOnTheAreaTurnsIt() {
		Host.Launch();
		float start = Yaw;
		Run("wait 0.06");
		float idle = Yaw - start;
		// Yaw drift over 0.06 s without input must land between 0.05 and 1 degree.
		Assert.InRange(idle, 0.05f, 1f);
		Run("touch 50", "touch 50", "touch 50");
		// Touches before the area flag is set may add at most twice the idle drift.
		Assert.InRange(Yaw - start - idle, 0f, idle * 2);
		Run("CameraAround.SetAreaTouchValue true");
		start = Yaw;
		Run("touch 500", "touch 500", "touch 500");
		float swipe = Yaw - start;
		Assert.True(swipe > idle * 10);
		Assert.True(swipe < 3 * 10f);
		Run("CameraAround.SetAreaTouchValue false");
		start = Yaw;
		Run("wait 0.02");
		float released = Yaw - start;
		start = Yaw;
		Run("touch 500");
		// After release, a single touch must turn the camera less than 0.02 s of drift did.
		Assert.True(Yaw - start < released);
	}

	[Fact]
	public void TheModelsClipRunsAtItsSpeed() {
		Host.Launch();
		Assert.Equal(0.5f, GameObject.Find("IdleRider").GetComponent<Animation>()["Take 001"].speed);
	}

	public override void Dispose() {
		// The recursive delete also removes the host subfolders created by Serve.
		if (Directory.Exists(web)) Directory.Delete(web, true);
		base.Dispose();
	}
}
