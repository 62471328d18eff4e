/*
 * A button that adds only an EtcPanelEvent category, set per instance, to the base button
 * behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using GameProtocol;
using Cook2.Town;



public class EtcPanelItemButton : BaseUIButton
{
	public EtcPanelEvent.Category Category;
}
