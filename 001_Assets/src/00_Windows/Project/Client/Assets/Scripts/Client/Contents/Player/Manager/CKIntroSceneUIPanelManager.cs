/*
 * Holds the title panel reference that the intro scene manager drives.
 */
using UnityEngine;
public class CKIntroSceneUIPanelManager : DispatcherObject {

    public TitlePanel m_pTitle;

    public override void Awake()
    {
    }
}
