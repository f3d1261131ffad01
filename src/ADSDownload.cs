/*
 * Downloads a text value when the device is online, parses it as an ad delay with 150 as the
 * fallback, and Update clamps it to 30–180 and saves it under "AdsDelay" once.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ADSDownload : MonoBehaviour
{
	private int adsDelay;

	private string AdsLink;

	private string downloadedDelay;

	private bool onceBln;

	private WWW wwwLink;

	public ADSDownload()
	{
		AdsLink = "https://downloads.example/ads.txt?dl=1";
	}

	public virtual IEnumerator Start()
	{
		if (PlayerPrefs.HasKey("AdsDelay"))
		{
			// Removing the old value first means an offline launch leaves no saved delay.
			PlayerPrefs.DeleteKey("AdsDelay");
		}
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			wwwLink = new WWW(AdsLink);
			yield return wwwLink;
			downloadedDelay = wwwLink.text;
			try
			{
				adsDelay = int.Parse(downloadedDelay);
			}
			catch (Exception e)
			{
				Debug.Log(e);
				adsDelay = 150;
			}
		}
	}

	public virtual void Update()
	{
		// Runs once, only after a download has set downloadedDelay. Offline, it stays null and
		// nothing is saved.
		if (downloadedDelay != null && !onceBln)
		{
			// For example, 200 is saved as 180 and 10 as 30.
			if (adsDelay < 30)
			{
				adsDelay = 30;
			}
			else if (adsDelay > 180)
			{
				adsDelay = 180;
			}
			PlayerPrefs.SetInt("AdsDelay", adsDelay);
			onceBln = true;
		}
	}
}
