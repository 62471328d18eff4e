/*
 * Shows one game banner: it sets the banner sprite and shows the select image and pin only while
 * the model is selected, with the non-select image otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

using Cook2.MVC;

public class MoreGameView_Banner : IView<MoreGameModel>
{
	#region UI Component

	public Image _banner;

	public Image _select;

	public Image _nonSelect;

	public Image _pin;

	#endregion


	#region Private Method..

	/// <summary>
	/// 컨텐츠 갱신
	/// </summary>
	protected override void OnNotify()
	{
		if (this.model == null)
			return;
		
		this._banner.sprite = this.model.Banner;

		UGUIExpansion.SetVisible(this._select, this.model.IsSelected);
		UGUIExpansion.SetVisible(this._nonSelect, !this.model.IsSelected);

		UGUIExpansion.SetVisible(this._pin, this.model.IsSelected);

		base.OnNotify();
	}

	#endregion
}
