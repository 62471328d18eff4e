/*
 * Theme list panel: the scroll view is hidden when bring-in starts, then filled from
 * Single.Table.GetThemeInfoToKey and shown once bring-in ends. Layer mode is None while the panel
 * is open and LayerWork after dismissal, and bVisitOnce is reset to true at both points.
 */
using UnityEngine;
using Cook2;
using UnityEngine.UI;

public class GMThemePanel : BasePanel
{
	public static bool bVisitOnce = true;

	public ThemeScrollRect m_Scroll;

    public ThemeInfo themeinfo;

    public override void Awake()
	{
		base.Awake ();
	}

    protected override void Initialize()
    {
        base.Initialize();
    }

    protected override void onStartBringIn()
	{
		m_Scroll.gameObject.SetActive (false);

		base.onStartBringIn ();
	}


	protected override void onEndedBringIn()
	{
		base.onEndedBringIn ();
     
        m_Scroll.SetItemIDList(Single.Table.GetThemeInfoToKey());

       

        m_Scroll.gameObject.SetActive (true);

		LayerManager.Instance.SetLayerMode (LayerModeType.None);
		bVisitOnce = true;
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss ();

		bVisitOnce = true;
		LayerManager.Instance.SetLayerMode (LayerModeType.LayerWork);
	}
}
