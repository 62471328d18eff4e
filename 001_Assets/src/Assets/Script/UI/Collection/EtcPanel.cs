/*
 * Shows a scroll list whose input is disabled and whose content is aligned while the panel moves
 * in, then enabled once it arrives. On arrival the panel pushes the Res_ETCPanel state, and it
 * pops the state after dismissal ends.
 */
using Cook2;
using UnityEngine;

public class EtcPanel : BasePanel
{
    public EtcScrollRect ScrollRect;

    protected override void onStartBringIn()
    {
        ScrollRect.SetEnable(false);
        ScrollRect.AlignContentPosition();
        base.onStartBringIn();
    }

    protected override void onEndedBringIn()
    {
        // 状態
        Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_ETCPanel);

        m_ClearBackImage = true;

        ScrollRect.SetEnable(true);
        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        if (m_ClearBackImage)
        {

        }
        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        // 状態
        Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
    }
}
