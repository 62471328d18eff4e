/*
 * Open pops the mark in front of its siblings: it grows from zero in 0.35 s after a 0.2 s delay,
 * shrinks back after 1 s, hides, and then calls Complete, which must be non-null.
 */
using System;
using UnityEngine;

public class Tutorial_EntryPecoriMark : CKMonoBehaviour
{
	public void Initialize() { gameObject.SetActive(false); }
	public void Open(Action Complete)
	{
		transform.SetAsLastSibling();
		transform.localScale = Vector2.zero;
		
		gameObject.SetActive(true);
		LeanTween.scale(gameObject, Vector2.one, 0.35f).setDelay(0.2f).setEase(LeanTweenType.easeOutBack).setOnComplete(delegate () {
			LeanTween.scale(gameObject, Vector2.zero, 0.35f).setDelay(1.00f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
			{
				gameObject.SetActive(false);
				Complete();
			});
		});
	}
}
