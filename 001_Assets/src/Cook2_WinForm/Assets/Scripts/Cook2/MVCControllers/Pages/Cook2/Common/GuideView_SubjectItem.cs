/*
 * Holds one guide-list entry's selected object, unselected object and title text; SetSelect
 * activates exactly one of the two objects according to the flag.
 */
using Cook2.MVC;
using UnityEngine;
using UnityEngine.UI;

public class GuideView_SubjectItem : IViewComponent<GuideContent>
{
	/// <summary>
	/// ガイド種類リストのUIを保持している構造体
	/// </summary>
	[System.Serializable]
	public class UIGuideListContent
	{
		public GameObject NonSelect;				// 非選択状態
		public GameObject Select;					// 選択状態
		public Text TitleText;						// 表示文字列

		/// <summary>
		/// 選択状態を変更する
		/// </summary>
		public void SetSelect(bool select)
		{
			NonSelect.SetActive(!select);
			Select.SetActive(select);
		}
	}

	public UIGuideListContent GuideContent;	// 項目
}
