/*
 * Makes an icon bob forever: it rises Distance units while growing to 1.1 scale, then returns to
 * its starting height and scale. Each leg takes 0.45 s.
 */
using UnityEngine;

public class PlantationLockIconAnimation : MonoBehaviour
{
	[HideInInspector]
	public Vector2 m_OrigPosition { get; set; }

	public float Distance = 5f;

	private void Awake()
	{
		// The rest position is captured once in Awake, so the loop always returns to the same
		// height.
		this.m_OrigPosition = base.transform.localPosition;
	}

	private void Start()
	{
		this.OnStartJumpAnimation();
	}

	private void OnDisable()
	{
		LeanTween.cancel(base.gameObject);
	}

	private void OnStartJumpAnimation()
	{
		LeanTween.moveLocalY(base.gameObject, this.m_OrigPosition.y + this.Distance, 0.45f).setEase(LeanTweenType.easeInOutSine).setOnComplete(delegate()
		{
			this.OnStartLandingAnimation();
		});
		LeanTween.scale(base.gameObject, Vector2.one * 1.1f, 0.45f);
	}

	private void OnStartLandingAnimation()
	{
		LeanTween.moveLocalY(base.gameObject, this.m_OrigPosition.y, 0.45f).setEase(LeanTweenType.easeInOutSine).setOnComplete(delegate()
		{
			this.OnStartJumpAnimation();
		});
		LeanTween.scale(base.gameObject, Vector2.one, 0.45f);
	}
}
