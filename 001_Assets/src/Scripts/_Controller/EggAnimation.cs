/*
 * Plays a one-shot egg-cracking sequence with LeanTween and then destroys itself. Play
 * instantiates the prefab under a parent and starts it, and each stage starts the next from its
 * tween's completion callback. The stages are the drop-in, three hits that swap in crack overlays
 * 0, 1 and 2, a shrinking shake, and the two halves flying apart, about 4.2 s in all. When the
 * last tween ends, the SetOnComplete listeners receive this instance before the object is
 * destroyed.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

public class EggAnimation : MonoBehaviour
{

    public class AnimationEvent : UnityEvent<EggAnimation> { }

    /// <summary>
    /// Invoked once, just before Destroy.
    /// </summary>
    private AnimationEvent m_onComplete = new AnimationEvent();

    /// <summary>
    /// These are the whole egg, the two halves shown after opening, and three crack overlays shown
    /// one at a time.
    /// </summary>
    public GameObject _egg;
    public GameObject _eggLeft;
    public GameObject _eggRight;
    public GameObject _eggBreak0;
    public GameObject _eggBreak1;
    public GameObject _eggBreak2;


    /// <summary>
    /// Position and scale are reset after parenting so the egg sits at the parent's origin at unit
    /// scale. The tweens finish later, so SetOnComplete still works when called on the returned
    /// instance.
    /// </summary>
    public static EggAnimation Play(Component _parentComponent, GameObject _prefab)
    {
        GameObject e = Single.Resource.Instantiate<GameObject>(_prefab);
        EggAnimation _egg = e.GetComponent<EggAnimation>();

        _egg.transform.SetParent(_parentComponent.transform);
        _egg.transform.localPosition = Vector3.zero;
        _egg.transform.localScale = Vector3.one;

        _egg.PlayAnimation();
        return _egg;
    }

    public void SetOnComplete(UnityAction<EggAnimation> _onComplete)
    {
        m_onComplete.AddListener(_onComplete);
    }

    public void PlayAnimation()
    {
        // Hides the halves and the cracks so the sequence starts from a whole egg.
        _eggLeft.SetActive(false);
        _eggRight.SetActive(false);
        _eggBreak0.SetActive(false);
        _eggBreak1.SetActive(false);
        _eggBreak2.SetActive(false);
        EggAppeared();
    }

    void EggAppeared()
    {
        _egg.SetActive(true);
        // The egg starts 500 units up and falls to 0 over 1.5 s with an overshooting ease.
        _egg.transform.localPosition = Vector3.up * 500.0f;
        LeanTween.moveLocalY(_egg.gameObject, 0, 1.5f)
        .setEase(LeanTweenType.easeOutBack)
        .setOnComplete(EggFirstHit);
    }

    void EggFirstHit()
    {
        // Each hit dips to -150 in 0.25 s and rises back in 0.25 s, and the next crack overlay
        // replaces the previous one at the bottom of the dip.
        LeanTween.moveLocalY(_egg.gameObject, -150, 0.25f)
        .setEase(LeanTweenType.easeInQuart)
        .setOnComplete(() =>
       {
           _eggBreak0.SetActive(true);
           LeanTween.moveLocalY(_egg.gameObject, 0, 0.25f)
            .setEase(LeanTweenType.easeOutQuart)
            .setOnComplete(EggSecondHit);
       });
    }

    void EggSecondHit()
    {
        LeanTween.moveLocalY(_egg.gameObject, -150, 0.25f)
        .setEase(LeanTweenType.easeInQuart)
        .setOnComplete(() =>
        {
            _eggBreak0.SetActive(false);
            _eggBreak1.SetActive(true);

            LeanTween.moveLocalY(_egg.gameObject, 0, 0.25f)
            .setEase(LeanTweenType.easeOutQuart)
            .setOnComplete(EggThirdHit);
        });
    }

    void EggThirdHit()
    {
        LeanTween.moveLocalY(_egg.gameObject, -150, 0.25f)
        .setEase(LeanTweenType.easeInQuart)
        .setOnComplete(() =>
        {
            _eggBreak1.SetActive(false);
            _eggBreak2.SetActive(true);

            LeanTween.moveLocalY(_egg.gameObject, 0, 0.25f)
            .setEase(LeanTweenType.easeOutQuart)
            .setOnComplete(EggShaked);
        });
    }

    void EggShaked()
    {
        // With count 10, RotateEgg runs 11 times with durations 0.1, 0.08, 0.064 and so on, giving
        // about 0.91 s of shaking in total.
        RotateEgg(30, 10, 0.1f, () =>
        {
            EggOpened();
        });
    }

    void EggOpened()
    {
        _eggBreak2.SetActive(false);
        _egg.SetActive(false);
        _eggLeft.SetActive(true);
        _eggRight.SetActive(true);
        // The halves start where the egg ended, at y 0 after the last hit.
        _eggLeft.transform.localPosition = _egg.transform.localPosition;
        _eggRight.transform.localPosition = _egg.transform.localPosition;

        LeanTween.moveLocal(_eggLeft, new Vector3(-500, 300), 0.3f);
        LeanTween.rotateZ(_eggLeft, 160, 0.3f);
        LeanTween.moveLocal(_eggRight, new Vector3(500, 300), 0.3f);
        // All four tweens last 0.3 s, so the callback on the right half's rotation fires when the
        // whole opening ends.
        LeanTween.rotateZ(_eggRight, -160, 0.3f).setOnComplete(onComplete_Animation);
    }

    void onComplete_Animation()
    {
        _eggLeft.SetActive(false);
        _eggRight.SetActive(false);

        m_onComplete.Invoke(this);

        Destroy(gameObject);
    }

    void RotateEgg(float angle, int count, float time, Action onComplete)
    {
        // Each pass swings to -angle and then +angle, and then repeats with count one lower and
        // time times 0.8 until count is 0, so count n gives n + 1 passes. The 0.002 s floor keeps
        // a swing's duration above zero.
        time = Mathf.Max(0.002f, time);

        LeanTween.rotateZ(_egg.gameObject, -angle, time)
        .setOnComplete(delegate ()
        {
            LeanTween.rotateZ(_egg.gameObject, angle, time)
            .setOnComplete(() =>
            {
                if (count > 0) RotateEgg(angle, --count, time * 0.8f, onComplete);
                else onComplete();
            });
        });
    }


}
