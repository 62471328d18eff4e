/*
 * Moves this object in an endless bounce: after 0.4 s it rises to local Y 150 over 0.3 s, then
 * falls to 125 over 0.55 s with a bounce. Each tween's completion starts the other one.
 */
using UnityEngine;


public class MailBoxIconObjectBehaviour : MonoBehaviour
{
	#region Constructor..

	public MailBoxIconObjectBehaviour()
	{

	}

	#endregion

	#region Private Method..

	public void Start()
	{
		// 처음 시작은 바로 되게 처리..
		this.OnStartJumpAnimation();
	}

	void OnStartJumpAnimation()
	{
		// 점프 위치
		LeanTween.moveLocalY(this.gameObject, 150, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.4f).setOnComplete(this.OnStartLandingAnimation);
	}

	void OnStartLandingAnimation()
	{
		LeanTween.moveLocalY(this.gameObject, 125, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(this.OnStartJumpAnimation);
	}


	#endregion
}
