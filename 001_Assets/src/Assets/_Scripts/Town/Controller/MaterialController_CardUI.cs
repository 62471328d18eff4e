/*
 * Controller that forwards clicks on a material card's select button to a callback fixed at
 * construction, passing it the card's view.
 */
using UnityEngine.UI;
using Cook2.MVC;
using System;
using Cook2.Framework.UI;

namespace Cook2.Town
{
    public class MaterialController_CardUI : IController<MaterialModel, MaterialView_CommonCard>
    {
        private Action<MaterialView_CommonCard> m_onClick;

        public MaterialController_CardUI(Action<MaterialView_CommonCard> onClick)
        {
            m_onClick = onClick;
        }

        protected override void OnInitialize()
        {
            // Paired with the Disable call in OnRelease, so the handler lives exactly as long as
            // the controller.
            UGUIEvent_Click.Enable(view.selectButton, OnClick_Card);
        }

        protected override void OnRelease()
        {
            UGUIEvent_Click.Disable(view.selectButton, OnClick_Card);
        }

        private void OnClick_Card()
        {
            m_onClick.Invoke(view);
        }
    }
}
