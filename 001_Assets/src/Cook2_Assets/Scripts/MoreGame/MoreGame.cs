/*
 * Keeps the cross-promotion game list and loads its images. Set rebuilds the list from server
 * guide entries. DownLoad then walks the models one at a time, fetches each banner and screenshot,
 * turns them into sprites and calls onComplete at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UniLinq;

using UnityEngine;

using UniRx;

using GameProtocol;

public class MoreGame : CKSingleton<MoreGame>
{

	#region Field

	/// <summary>
	/// Keyed by guide Id; read by the main window controller to fill its scroll view.
	/// </summary>
	public Dictionary<uint, MoreGameModel> _collection = new Dictionary<uint, MoreGameModel>();

	#endregion

	#region Constructor..

	public MoreGame()
	{
	}

	#endregion

	#region Public Method..

	public override void OnInitialize()
	{
		this.SetDontDestroy();
	}

	public override void OnFinalize()
	{
	}

	public void Set(List<NObbemexGuideInfo> packet)
	{
		// Each Set replaces the whole list, and a null packet leaves it empty.
		this._collection.Clear();

		if (packet != null)
		{
			for (int i = 0, max = packet.Count; i < max; i++)
			{
				// 타이틀이 없는 애들은 배제한다.
				if (string.IsNullOrEmpty(packet[i].Title))
					continue;

				// Entries with an empty Title never reach here, because Title holds the banner URL
				// and there would be nothing to show.
				var elements = new MoreGameModel();
				elements.Key = packet[i].Id;
				elements.Title = packet[i].TitleString;
				elements.MarketUrl = packet[i].Download;
				elements.BannerUrl = packet[i].Title;

				if (packet[i].Contents != null)
				{
					for (int index = 0, length = packet[i].Contents.Count; index < length; index++)
					{
						// 없는 경우는 배제한다.
						if (string.IsNullOrEmpty(packet[i].Contents[index]))
							continue;

						elements.ScreenShotUrlList.Add(packet[i].Contents[index]);
					}
				}

				// Dictionary.Add throws on a repeated Id, so guide Ids must be unique within one
				// packet.
				this._collection.Add(elements.Key, elements);
			}
		}
	}

	/// <summary>
	/// 다운로드
	/// </summary>
	public void DownLoad(Action onComplete)
	{
		// The values are copied to a list before walking, so the walk does not read the dictionary
		// itself.
		this.DownLoadImage(this._collection.Values.ToList().GetEnumerator(), onComplete);
	}
	#endregion

	#region Private Method..

	private void DownLoadImage(IEnumerator enumerator, Action onComplete)
	{
		// 이동할 요소가 없으면 종료..
		if (enumerator.MoveNext() == false)
		{
			// onComplete runs once, after the last model has been handled.
			onComplete();
			return;
		}

		var info = enumerator.Current as MoreGameModel;
		if (info == null)
		{
			this.DownLoadImage(enumerator, onComplete);
			return;
		}

		// 추가할 데이터 목록
		var www = new List<UniRx.IObservable<WWW>>();

		// 배너 리소스
		www.Add(ObservableWWW.CustomGetWWW(info.BannerUrl, null, null));

		// 스크린샷 리소스
		for (int i = 0; i < info.ScreenShotUrlList.Count; i++)
		{
			www.Add(ObservableWWW.CustomGetWWW(info.ScreenShotUrlList[i], null, null));
		}

		// The banner and all screenshots are requested together, and the next model starts only
		// after this batch succeeds or fails.
		Observable.WhenAll(www).Subscribe(
		(results) =>
		{
			info.Banner = null;
			info.ScreenShotList.Clear();

			// Result 0 is always the banner because it was added first, and results 1 and up are
			// screenshots in URL order.
			info.Banner = Sprite.Create(results[0].texture, new Rect(0f, 0f, results[0].texture.width, results[0].texture.height), Vector2.zero);
			for (int i = 1; i < results.Length; i++)
			{
				info.ScreenShotList.Add(Sprite.Create(results[i].texture, new Rect(0f, 0f, results[i].texture.width, results[i].texture.height), Vector2.zero));
			}

			// The WWW objects are disposed once their textures are wrapped in sprites.
			for (int i = 0; i < results.Length; i++)
			{
				results[i].Dispose();
			}

			this.DownLoadImage(enumerator, onComplete);
		}, (exception) =>
		{
			Debug.LogException(exception);
			// A failed batch is logged and skipped, leaving that model's sprites as they were, so
			// one bad URL does not stop the rest.
			this.DownLoadImage(enumerator, onComplete);
		});
	}
	#endregion
}
