/*
 * Tutorial version of a layout/buy window that fills a fixed set of four Contents slots with
 * hardcoded entries for each tutorial step. Each Open method sets both toggles to mark the active
 * tab, fills the leading slots and hides the others. Every method indexes slots 0 to 3, so
 * Contents must hold at least four elements. The lifecycle overrides only forward to the base
 * class.
 */
namespace Cook2.Tutorial
{
    public class Tutorial_LayoutPanel : Cook2.Town.IWindowView
    {
        public UGUIToggle LayoutToggle;
        public UGUIToggle BuyToggle;
        public Tutorial_LayoutContent[] Contents;

        protected override void OnInitialize()
        {
            base.OnInitialize();
        }

        protected override void OnOpen()
        {
            base.OnOpen();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        /// <summary>
        /// Selects the layout tab and fills two layout entries. Slots 2 and 3 are hidden.
        /// </summary>
        public void OpenLayout()
        {
            LayoutToggle.isOn = true;
            BuyToggle.isOn = false;
            Contents[0].SetLayoutContent(79000780, 1);
            Contents[1].SetLayoutContent(89001060, 1);
            Contents[2].gameObject.SetActive(false);
            Contents[3].gameObject.SetActive(false);
        }

        public void OpenBuy()
        {
            LayoutToggle.isOn = false;
            BuyToggle.isOn = true;
            Contents[0].SetBuyContent(6110000, 6, 1, 100, false, 0);
            Contents[1].SetBuyContent(6110001, 6, 1, 100, false, 0);
            Contents[2].gameObject.SetActive(false);
            Contents[3].gameObject.SetActive(false);
        }

        /// <summary>
        /// Selects the buy tab and uses three slots. Slots 0 and 1 get the same item id with
        /// different arguments, so that item appears twice.
        /// </summary>
        public void OpenBuyExpandMyRoom()
        {
            LayoutToggle.isOn = false;
            BuyToggle.isOn = true;
            Contents[0].SetBuyContent(6110000, 7, 1, 7000, true, 5);
            Contents[1].SetBuyContent(6110000, 7, 2, 2, false, 0);
            Contents[2].SetBuyContent(6110001, 6, 1, 100, false, 0);
            Contents[3].gameObject.SetActive(false);
        }

        /// <summary>
        /// Turns on the layout tab, not the buy tab. It shows a single trophy entry in slot 0, sets
        /// its amount with (1, 1) and hides the other three slots.
        /// </summary>
        public void OpenBuyMyRoom()
        {
            LayoutToggle.isOn = true;
            BuyToggle.isOn = false;
            Contents[0].SetTrophyContent(179090500);
            Contents[0].SetLayoutContentAmount(1, 1);
            Contents[1].gameObject.SetActive(false);
            Contents[2].gameObject.SetActive(false);
            Contents[3].gameObject.SetActive(false);
        }
    }
}
