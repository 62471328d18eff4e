/*
 * Runs an egg-opening sequence built from chained LeanTween tweens and calls onComplete when the
 * two shell halves finish opening. The egg starts 300 units up and drops with a bounce, takes two
 * punch hits, then is swapped for the halves, which wobble and fly apart.
 */
using System;
using UnityEngine;

public class GachaAnimation
{
	public static void EggBreak(GameObject _egg, GameObject _eggLeft, GameObject _eggRight, Action onComplete)
	{
		_egg.SetActive(true);
		_egg.transform.localPosition = Vector3.up * 300f;
		_eggLeft.SetActive(false);
		_eggRight.SetActive(false);
		// The steps are defined in reverse order because each delegate starts the next one from
		// its completion callback.
		Action actionEggOpen = delegate()
		{
			LeanTween.moveLocal(_eggLeft, new Vector3(-100f, 100f), 1f);
			LeanTween.rotateZ(_eggLeft, 90f, 1f);
			LeanTween.moveLocal(_eggRight, new Vector3(100f, 100f), 1f);
			// onComplete fires when the right half reaches -90 degrees, 1 s after the halves start
			// moving apart.
			LeanTween.rotateZ(_eggRight, -90f, 1f).setOnComplete(onComplete);
		};
		Action actionEggBreak = delegate()
		{
			_egg.SetActive(false);
			_eggLeft.SetActive(true);
			_eggLeft.transform.localPosition = _egg.transform.localPosition;
			_eggLeft.transform.rotation = Quaternion.identity;
			_eggRight.SetActive(true);
			_eggRight.transform.localPosition = _egg.transform.localPosition;
			_eggRight.transform.rotation = Quaternion.identity;
			LeanTween.rotateZ(_eggLeft, 2f, 0.3f).setEase(LeanTweenType.easeOutCubic).setDelay(0.3f).setOnComplete(delegate
			{
				LeanTween.rotateZ(_eggLeft, 2f, 0.3f).setEase(LeanTweenType.easeOutCubic).setDelay(0.1f);
			});
			// Only the right half's chain starts the opening, so the left half's second wobble
			// runs alongside it.
			LeanTween.rotateZ(_eggRight, -2f, 0.3f).setEase(LeanTweenType.easeOutCubic).setDelay(0.3f).setOnComplete(delegate
			{
				LeanTween.rotateZ(_eggRight, -2f, 0.3f).setEase(LeanTweenType.easeOutCubic).setDelay(0.1f).setOnComplete(actionEggOpen);
			});
		};
		Action actionSecondHit = delegate()
		{
			LeanTween.moveLocalY(_egg, -100f, 1f).setEase(LeanTweenType.punch).setOnComplete(actionEggBreak);
		};
		Action action = delegate()
		{
			LeanTween.moveLocalY(_egg, -100f, 1f).setEase(LeanTweenType.punch).setOnComplete(actionSecondHit);
		};
		LeanTween.moveLocalY(_egg.gameObject, -100f, 1f).setEase(LeanTweenType.easeOutBounce).setOnComplete(action);
	}
}
