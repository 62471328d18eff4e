/*
 * Shakes an object on repeat. After Play, every 1.5 s it rocks to Range.x, Range.y, Range.x,
 * Range.y and back to zero, taking 0.1 s per swing.
 */
using System;
using System.Collections;
using UnityEngine;

public class ToolAnimation : MonoBehaviour
{
	private bool IsPlay;

	/// <summary>
	/// The Z angles, in degrees, of the two swing extremes.
	/// </summary>
	public Vector2 Range = new Vector2(10f, -10f);

	public void Play()
	{
		this.IsPlay = true;
		base.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
		base.StartCoroutine(this.StartAnimation());
	}

	public void Stop()
	{
		this.IsPlay = false;
		base.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
		base.StopCoroutine(this.StartAnimation());
		LeanTween.cancel(base.gameObject);
	}

	/// <summary>
	/// The five swings take 0.5 s and end inside the 1 s wait, so cycles do not overlap. IsPlay is
	/// read only at the top of each loop.
	/// </summary>
	private IEnumerator StartAnimation()
	{
		while (this.IsPlay)
		{
			yield return new WaitForSeconds(0.5f);
			LeanTween.rotateZ(base.gameObject, this.Range.x, 0.1f).setOnComplete(delegate()
			{
				LeanTween.rotateZ(base.gameObject, this.Range.y, 0.1f).setOnComplete(delegate()
				{
					LeanTween.rotateZ(base.gameObject, this.Range.x, 0.1f).setOnComplete(delegate()
					{
						LeanTween.rotateZ(base.gameObject, this.Range.y, 0.1f).setOnComplete(delegate()
						{
							LeanTween.rotateZ(base.gameObject, 0f, 0.1f);
						});
					});
				});
			});
			yield return new WaitForSeconds(1f);
		}
		yield break;
	}

	private void OnRotateLeftAnimation()
	{
		LeanTween.rotateZ(base.gameObject, this.Range.x, 0.15f).setOnComplete(new Action(this.OnRotateRightAnimation));
	}

	private void OnRotateRightAnimation()
	{
		LeanTween.rotateZ(base.gameObject, this.Range.y, 0.15f).setOnComplete(new Action(this.OnRotateLeftAnimation));
	}
}
