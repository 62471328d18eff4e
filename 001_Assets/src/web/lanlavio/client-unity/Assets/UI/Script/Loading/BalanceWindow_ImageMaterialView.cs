/*
 * Image that reports appear and disappear completion as UnityEvents. Each public method only
 * invokes its event, so calling it notifies every listener on that event.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BalanceWindow_ImageMaterialView : Image
{
    private Animator _animator;

    public Animator Animator
    {
        // The Animator is fetched on first access and cached, and while none is found every access
        // calls GetComponent again.
        get { return _animator ?? (_animator = GetComponent<Animator>()); }
    }

    public UnityEvent _onCompleteAppear = new UnityEvent();

    public void OnCompleteAppearMaterial()
    {
        this._onCompleteAppear.Invoke();
    }

    public UnityEvent _onCompleteDisappear = new UnityEvent();

    public void OnCompleteDisappearMaterial()
    {
        this._onCompleteDisappear.Invoke();
    }
}
