/*
 * Holds the controls of the plantation work window and the chef and per-type tool choices made in
 * it. SelectTool and SelectChef record a choice and pass it to the selection widgets. OnInvisible
 * clears those widgets when the window hides. Two balloon methods chain LeanTween moves so the
 * balloon keeps bouncing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class PlantationView_WorkWindow : IWindowView
	{
		public SpineUI m_SpineCharacter;
		public Sprite[] m_WordList;
		public Image Image_Ballon;
		public Image Image_Word;
		public ToolView_Selected uiToolSelect;
		public ChefView_Selected uiChefSelect;
		public UGUIButton buttonWork;
		public UGUIButton buttonCancel;
		public UGUILabel descriptionLabel;
		public UGUILabel okLabel;

		[HideInInspector]
		public ChefModel m_selectedChef;

		[HideInInspector]
		public Dictionary<PlantationTag, ToolModel> m_selectedTools = new Dictionary<PlantationTag, ToolModel>();


		[HideInInspector]
		public float BallonUpPosition;

		[HideInInspector]
		public float BallonDownPosition;

		public System.Action onCancel { get; set; }



		//	コンテンツが待機演出のみの為、起動時一度だけ生成して使いまわすように。
		protected override void OnInitialize()
		{
			descriptionLabel.text = Single.Table.GetString(11010011u);

		}

		//	お世話を開始する畑を変更する為、閉じる際に選択ツール、選択料理人の数を０に戻す
		protected override void OnInvisible()
		{
			// Clears only the widgets' models; m_selectedChef and m_selectedTools keep their
			// values.
			uiToolSelect.ReleaseModel();
			uiChefSelect.ReleaseModel();
		}

		public void SelectTool(ToolModel tool)
		{
			// Work is enabled only for a non-null tool whose ID is above zero. A null tool leaves
			// the stored tools unchanged but is still passed to the widget.
			if (tool == null || tool.m_uiToolID <= 0)
			{
				buttonWork.interactable = false;
			}
			else
			{
				buttonWork.interactable = true;
			}

			if (tool != null)
			{
				m_selectedTools[tool.GetPlantationType()] = tool;
			}
			uiToolSelect.SetModel(tool);
		}
		
		public void SelectChef(ChefModel chef)
		{
			m_selectedChef = chef;
			uiChefSelect.SetModel(chef);
		}
		
		public void OnStartBallonUpAnimation()
		{
			// Rises over 0.3 s after a 0.5 s delay. Its completion starts the down move, whose
			// completion calls this again, so one call keeps the loop going while the tweens
			// complete.
			LeanTween.moveLocalY(Image_Ballon.gameObject, BallonUpPosition, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartBallonDownAnimation);
		}
		public void OnStartBallonDownAnimation()
		{
			LeanTween.moveLocalY(Image_Ballon.gameObject, BallonDownPosition, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartBallonUpAnimation);
		}


   
	}
}
