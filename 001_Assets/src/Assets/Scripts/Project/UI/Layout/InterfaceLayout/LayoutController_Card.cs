/*
 * Connects a card view to its LayoutItemInfo model. On initialize it hooks the view's CKButton
 * click so that it forwards the current model to the callback given at construction, and it makes
 * the button show its press effect. On release it unhooks that handler, and on notify it pushes
 * the model into the view.
 */
using System;
using UnityEngine;
using Cook2.MVC;
using Cook2.Framework.UI;

public class LayoutController_Card : IController<LayoutItemInfo, LayoutView_Card>
{
	private Action<LayoutItemInfo> m_onClick;

    public LayoutController_Card(Action<LayoutItemInfo> onClick)
	{
		m_onClick = onClick;
	}

    protected override void OnInitialize()
	{
		if (this.view == null) {
			return;
		}

		CKButton butMove = this.view.GetComponent<CKButton>();

		if (butMove == null) {
			return;
		}
		
		butMove.onClick.AddListener(this.onClick_CardImage);
		butMove.SetDownEffectState(true);
	}

    protected override void OnRelease()
	{
		if (this.view == null) {
			return;
		}

		CKButton cardImage = this.view.GetComponent<CKButton>();
		
		if (cardImage == null) {
			return;
		}
		
		cardImage.onClick.RemoveListener(this.onClick_CardImage);
	}

	private void onClick_CardImage(CKButton button)
	{
		// A click is ignored while no model is set or when the constructor got a null callback.
		if(this.model != null && m_onClick != null )
			m_onClick(this.model);
	}

    protected override void OnNotify()
	{
		base.OnNotify();
		
		if (null != this.view && null != this.model) {
			this.view.SetItemInfo(this.model);
		}
	}
}
