/*
 * Two small tween descriptors, one for local scale and one for local position, each holding a
 * start value, end value, duration and ease. Begin calls onStarted first, then snaps the component
 * to the start value and runs a LeanTween to the end value. It calls onEnded on completion. Both
 * callbacks are required, since they are invoked directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UGUITweenScale {
    public Vector3 startScale;
    public Vector3 endScale;
    public float duration;
    public LeanTweenType tweenType;
    public void Begin(Component component, Action onStarted, Action onEnded) {
        onStarted ();

        // The snap comes after onStarted, so anything onStarted sets on this scale is overwritten
        // by startScale.
        component.transform.localScale = startScale; 
        LeanTween
            .scale(component.gameObject, endScale, duration)
            .setEase (tweenType)
            .setOnComplete (()=> {
                onEnded ();
            });
    }
}

public class UGUITweenPosition {
    public Vector3 startPosition;
    public Vector3 endPosition;
    public float duration;
    public LeanTweenType tweenType;
    public void Begin(Component component, Action onStarted, Action onEnded) {
        onStarted ();

        // Likewise, the local position is forced to startPosition after onStarted has run.
        component.transform.localPosition = startPosition; 
        LeanTween
            .moveLocal(component.gameObject, endPosition, duration)
            .setEase (tweenType)
            .setOnComplete (()=> {
                onEnded ();
            });
    }
}
