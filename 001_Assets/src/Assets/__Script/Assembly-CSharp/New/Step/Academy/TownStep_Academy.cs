/*
 * Academy step: on entering, it hides the world-map backdrop and opens the academy popup. When the
 * popup closes, it restores the backdrop and goes back to the world map step.
 */
using System;
using Cook2;
using Cook2.Town;
using UnityEngine;

namespace Cook2.Town
{
	public class TownStep_Academy : ISceneStep
	{
		protected override void OnEnter()
		{
			Single.TownStep.SetVisibleWorldMap(false);
			Single.UIPanel.OpenPopup<AcademyView_MainWindow>(delegate(AcademyView_MainWindow window)
			{
				OnOpen_AcademyWindow(window);
			}, delegate
			{
				OnClose_AcademyWindow();
			});
		}

		private void OnOpen_AcademyWindow(AcademyView_MainWindow window)
		{
		}

		private void OnClose_AcademyWindow()
		{
			Single.TownStep.SetVisibleWorldMap(true);
			Single.TownStep.GoTo(eTownStep.WorldMap);
		}
	}
}
