/*
 * Bobs the dialogue cursor in an endless loop: each 0.5 s linear tween moves it either down 10
 * units from the local Y captured in Start or back up, and its completion starts the other tween,
 * until Stop cancels the object's tweens.
 */
using UnityEngine;

public class DialogueCursor : BaseUIObject
{
	private const float MOVE_INTERVAL		= 10f;
	private const float ANIMATION_TIME 		= 0.5f;

	private Vector2 OrigPosition			= Vector2.zero;

	public override void Start()
	{
		base.Start();

		OrigPosition = transform.localPosition;
	}

	public void Play()
	{
		OnDropAnimation();
	}

	private void OnDropAnimation()
	{
		LeanTween.moveLocalY(gameObject, OrigPosition.y - MOVE_INTERVAL, ANIMATION_TIME).setEase(LeanTweenType.linear).setOnComplete(OnRiseAnimation);
	}	

	private void OnRiseAnimation()
	{
		LeanTween.moveLocalY(gameObject, OrigPosition.y, ANIMATION_TIME).setEase(LeanTweenType.linear).setOnComplete(OnDropAnimation);
	}	

	public void Stop()
	{
		LeanTween.cancel(gameObject);
	}
}
