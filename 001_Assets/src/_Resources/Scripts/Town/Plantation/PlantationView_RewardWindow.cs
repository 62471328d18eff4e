/*
 * Shows harvest rewards in a scroll list. LoadCards is a coroutine that adds a mini card for each
 * material, waits a frame, and plays a harvest progress sequence for materials that report a
 * max-size or total-size event. The close button stays hidden until every material is done.
 * ClearCards releases the mini cards in the scroll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2.Lib;
 using Cook2.Town;
 using UnityEngine;



namespace Cook2.Town
{
	public class PlantationView_RewardWindow : IWindowView
	{
		[Serializable]
		public enum State
		{
			Start,		//	プレートを開く
			RunProcess,	//	追加処理
			Process,	//	経過表示
			MaterialBar,
		}

		[HideInInspector]
		public State _state = State.Start;

		CoroutineStateMachine<State> _stateMachine = null;
		public CoroutineStateMachine<State> StateMachine
		{
			// Created lazily on first access and kept afterwards.
			get { return _stateMachine ?? (_stateMachine = new CoroutineStateMachine<State>()); }
		}

		public UGUIScrollList rewardScroll;


		public IEnumerator LoadCards(List<MaterialModel> materials, Action<MaterialView_MiniCard> onLoad = null, Action _onOpen = null)
		{
			// With an empty list the loop is skipped, so the button reappears at once and _onOpen
			// still fires.
			UGUIExtension.SetVisible(this.window.closeButton, false);
			
			for (int i = 0; i < materials.Count; i++)
			{
				MaterialView_MiniCard card = MaterialView_MiniCard.Create(materials[i]);
				rewardScroll.AddChild(card.rectTransform);
				if (onLoad != null) { onLoad(card); }

				//	ソートが終わるまで待たないと正確な位置が取れないので一フレーム待つ
				yield return null;
				

				// Logs the two event checks only when SelectServerSetting.m_ShowLog is set.
				if(SelectServerSetting.m_ShowLog) 		Debug.Log("<color=red>MaxSize = "+ materials[i].IsMaxSizeEvent() + "           TotalSize = "+ materials[i].IsTotalSizeEvnet() + "</color>");
				if (materials[i].IsMaxSizeEvent() || materials[i].IsTotalSizeEvnet())	{
					MaterialView_HarvestUI materialUI = MaterialView_HarvestUI.Create(card.model, new Vector2(790.0f, 250.0f));
					// The progress state follows the material index, not how many events have
					// played. Index 0 gets Begin and later ones get Process, even if the first
					// material had no event.
					yield return MaterialView_FishHarvest.Progress(materialUI, i <= 0 ? MaterialView_FishHarvest.State.Begin : MaterialView_FishHarvest.State.Process);

				}
			}

			UGUIExtension.SetVisible(this.window.closeButton, true);

			if (_onOpen != null) { _onOpen(); }
		}



		public void ClearCards()
		{
			rewardScroll.DoChildren<MaterialView_MiniCard>((card) => {
				MaterialView_MiniCard.Release(card);
			});
		}
		
	}
}
