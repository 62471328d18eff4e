/*
 * Holds the fishing UI: the spine animation, the touch button, the guide text and the coroutine
 * state machine that the State classes drive through self. It also offers one pending delayed
 * callback through Unity's Invoke and a fade-out for the guide text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2.Lib;
using Cook2.Town;
using Cook2.Framework.UI;

public class HarvestView_FishingWindow : IWindowView
{
    public enum State
    {
        Intro,
        Shuffle,
        Select,

        Normal,
        Fake,
        Harvest,

        Down,
        Action,
        Up,

        Success,
        Jackpot,
        Exit,
    }

    [HideInInspector]
    public CoroutineStateMachine<State> _stateMachine = new CoroutineStateMachine<State>();


    public SpineUI _fishing;
    public CKButton _touchButton;
    public Image _background;

    [Serializable]
    public class GuideText
    {
        public Text _text;
        public Outline _outLine;
    }

    /// <summary>
    /// Pairs a state with a weight so RateCalculator can pick among scenes.
    /// </summary>
    public class FishingScene : IRate
    {
        public State State { get; set; }
        public int Rate { get; set; }
    }

    public GuideText _guideText;

    [HideInInspector]
    public List<FishingScene> _sceneList = new List<FishingScene>();

    protected override void OnInitialize()
    {
        // The fishing skeleton is loaded at a scale of 0.01.
        _fishing.SetSpineObject(Single.Resource.GetSkeleton("Ef_fishing"), 0.01f);
        // Raycasting is turned off so the animation takes no pointer hits.
        _fishing.SetRaycastTarget(false);

        _guideText._text.text = Single.Table.GetString(11010062);

        base.OnInitialize();
    }

    private Action _invokeAction;

    public void InvokeAction(float delay, Action action)
    {
        // Only one action is stored; a second call before the delay elapses replaces it, and
        // whichever scheduled invoke fires first runs the newer action.
        this._invokeAction = action;
        Invoke("InvokeAction", delay);
    }
    public void CancelInvokeAction()
    {
        this._invokeAction = null;
        // Clears the stored action and cancels any pending invoke, so nothing runs later.
        CancelInvoke("InvokeAction");
    }
    private void InvokeAction()
    {
        if (this._invokeAction != null)
        {
            this._invokeAction();
        }
        // Cleared after running, so a leftover scheduled invoke does nothing.
        this._invokeAction = null;
    }

    public void HideGuideText()
    {
        Color textColor = _guideText._text.color;
        Color outlineColor = _guideText._outLine.effectColor;

        // Both fades always start from full alpha and reach zero in 0.5 seconds linearly, keeping
        // the current RGB.
        LeanTween.value(gameObject,
            (Color c) =>
            {
                _guideText._text.color = c;
            }, new Color(textColor.r, textColor.g, textColor.b, 1), new Color(textColor.r, textColor.g, textColor.b, 0), 0.5f)
            .setEase(LeanTweenType.linear);

        LeanTween.value(gameObject,
            (Color c) =>
            {
                _guideText._outLine.effectColor = c;
            }, new Color(outlineColor.r, outlineColor.g, outlineColor.b, 1), new Color(outlineColor.r, outlineColor.g, outlineColor.b, 0), 0.5f)
            .setEase(LeanTweenType.linear);
    }
}
