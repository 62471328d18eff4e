/*
 * Singleton that holds the timeline list and refills it from the server. FillTimeLineList empties
 * the list at once; on the response it converts each non-null entry into a TimeLineModel and then
 * calls onSuccess, so readers see an empty list until the response arrives.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;
using UnityEngine;


public class GuestBookService : CKSingleton<GuestBookService>
{
	public List<TimeLineModel> TimeLineModels = new List<TimeLineModel>();

	public override void OnInitialize()
	{
	}

	public override void OnFinalize()
	{
	}

	public void FillTimeLineList(Action onSuccess)
	{
		TimeLineModels.Clear();
		
		Single.Web.RequestGetTimeLineList(
			(Res_GetTimeLineList result) =>
				{
					for (int i = 0; i < result.TimeLineInfoList.Count; ++i)
					{
						if (result.TimeLineInfoList[i] == null)
						{
							continue;
						}
						TimeLineModel model = new TimeLineModel(result.TimeLineInfoList[i]);
						TimeLineModels.Add(model);
					}

					if (onSuccess != null)
					{
						onSuccess();
					}
				});
	}
}
