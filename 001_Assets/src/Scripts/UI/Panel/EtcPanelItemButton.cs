using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using GameProtocol;
using Cook2.Town;
using Cook2.Chef;
using Cook2.UI;
using Cook2UI;



public class EtcPanelItemButton : BaseUIButton
{
	public EtcPanelEvent.Category Category;
}
