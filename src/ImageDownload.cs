using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ImageDownload : MonoBehaviour
{
	public string Image;

	public string Link;

	public string publisherName;

	private Texture2D downloadedImage;

	private string downloadedLink;

	public Image DownloadButtonImage;

	public GameObject DownloadButton;

	public Text publisherText;

	public ImageDownload()
	{
		Image = string.Empty;
		Link = string.Empty;
	}

	public virtual IEnumerator Start()
	{
		publisherText.text = publisherName.ToString();
		// A default publisher search link that stays in use when there is no connection.
		downloadedLink = "market://search?q=pub:" + publisherName;
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			WWW www = new WWW(Image);
			yield return www;
			downloadedImage = www.texture;
			WWW wwwLink = new WWW(Link);
			yield return wwwLink;
			// Replaces the default with the fetched text, even if the image request failed. A failed
			// link request keeps the default.
			if (wwwLink.error == null)
			{
				downloadedLink = wwwLink.text;
			}
			// The sprite is set and the publisher label hidden only when the image exists.
			// Otherwise the name stays visible.
			if (downloadedImage != null && downloadedLink != null)
			{
				DownloadButtonImage.sprite = Sprite.Create(downloadedImage, new Rect(0f, 0f, downloadedImage.width, downloadedImage.height), new Vector2(0.5f, 0.5f));
				publisherText.enabled = false;
			}
		}
	}

	public virtual void ButtonClick()
	{
		Application.OpenURL(downloadedLink);
	}
}
