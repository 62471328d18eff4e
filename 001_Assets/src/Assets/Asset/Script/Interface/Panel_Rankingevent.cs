/*
 * Shows one event image per opening, taken from the user's pending map of PecoriWords to image
 * URLs, and removes the entry it shows from that map. When the panel closes, it opens itself again
 * while the map still has entries. Once the map is empty, it opens the ranking panel instead, so
 * the pending images are shown one after another.
 */
using Cook2;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Panel_Rankingevent : BasePanel
{
	//UI-----------------------------------------
	public	Image	Image_Url;

	public Panel_Rankingevent() { }

	public override void Awake()
	{
		base.Awake();
		this.OnAwakeToExplicit();
	}

	public override void OnAwakeToExplicit()
	{
	}

	protected override void onStartBringIn()
	{
		base.onStartBringIn();
		this.SetEnable(false);
		// Only keys equal to the default value, QUANTITY, MAX, TOTAL or DELIVERY are taken; other
		// keys are passed over and stay in the map. The break after each Remove is required,
		// because changing a Dictionary invalidates the foreach enumerator and a further MoveNext
		// would throw.
		foreach (KeyValuePair<PecoriWords, string> current in Single.User.m_pPecoriWordsUrl)
		{
			if (current.Key == default(PecoriWords))
			{
				Single.User.m_pPecoriWordsUrl.Remove(current.Key);
				this.DownLoadTexture(this.Image_Url, current.Value);
				break;
			}
			if (current.Key == PecoriWords.QUANTITY)
			{
				Single.User.m_pPecoriWordsUrl.Remove(current.Key);
				this.DownLoadTexture(this.Image_Url, current.Value);
				break;
			}
			if (current.Key == PecoriWords.MAX)
			{
				Single.User.m_pPecoriWordsUrl.Remove(current.Key);
				this.DownLoadTexture(this.Image_Url, current.Value);
				break;
			}
			if (current.Key == PecoriWords.TOTAL)
			{
				Single.User.m_pPecoriWordsUrl.Remove(current.Key);
				this.DownLoadTexture(this.Image_Url, current.Value);
				break;
			}
			if (current.Key == PecoriWords.DELIVERY)
			{
				Single.User.m_pPecoriWordsUrl.Remove(current.Key);
				this.DownLoadTexture(this.Image_Url, current.Value);
				break;
			}
		}
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		// Input and the close listener are turned on only once bring-in has ended.
		base.SetEnable(true);
		base.AddEventListener("close", new EventListener(this.onClosePanel));
		Single.User.ClearModeFromPecoriMode();
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
		base.RemoveEventListener("close", new EventListener(this.onClosePanel));
	}

	private void onClosePanel(BaseEvent _event)
	{
		// Unhooked first, so a second close event on this instance does nothing.
		base.RemoveEventListener("close", new EventListener(this.onClosePanel));

        if (Single.User.m_pPecoriWordsUrl.Count > 0)
        {
            Single.UIPanel.OpenPanel<Panel_Rankingevent>(null, null);
        }
        else
        {
            CharacterManager.Instance.OpenRankingPanel();
        }
	}

	public void DownLoadTexture(Image img,string url)
	{
		if (null == img)
		{
			return;
		}
		// Hidden first, so a null or empty URL, or a null texture from GetDownloadTexture, leaves
		// the image hidden.
		img.gameObject.SetActive(false);
		if (url == null)
		{
			return;
		}
		if (url.Length <= 0)
		{
			return;
		}
		Texture2D downloadTexture = Single.Resource.GetDownloadTexture(url);
		if (null == downloadTexture)
		{
			return;
		}
		img.gameObject.SetActive(true);
		// The sprite covers the whole texture with a centred pivot; a 512x256 texture gives
		// Rect(0, 0, 512, 256) and pivot (0.5, 0.5).
		img.sprite = Sprite.Create(downloadTexture, new Rect(0f, 0f, (float)downloadTexture.width, (float)downloadTexture.height), new Vector2(0.5f, 0.5f));
	}
}
