/*
 * Data for one promoted game. MoreGame.Set fills its Key and URLs, MoreGame.DownLoad fills the
 * Banner and ScreenShotList sprites, and the window controller sets IsSelected.
 */
using System.Collections.Generic;

using UnityEngine;

using Cook2.MVC;

public class MoreGameModel : IModel
{
	public MoreGameModel()
	{
		this.ScreenShotUrlList = new List<string>();
		this.ScreenShotList = new List<Sprite>();
		this.IsSelected = false;
	}

	public uint Key { get; set; }

	public string Title { get; set; }

	public string BannerUrl { get; set; }

	public Sprite Banner;

	public List<string> ScreenShotUrlList { get; set; }

	public List<Sprite> ScreenShotList { get; set; }

	public string MarketUrl { get; set; }

	public bool IsSelected { get; set; }
}
