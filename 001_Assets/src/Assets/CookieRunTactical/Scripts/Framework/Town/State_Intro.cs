/*
 * Opens the harvest popup. The background fades from clear to black at alpha 200/255 over 0.5
 * seconds. The guide text and its outline then fade in over another 0.5 seconds, and the outline
 * tween's completion runs Shuffle. The fishing loop animation plays during the fade.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using Cook2.Framework.UI;

public class State_Intro : ICoroutineState<HarvestView_FishingWindow> {
	public override void OnEnter()
	{
		self._background.color = new Color(0,0,0,0);
		
		// The text and outline keep their own RGB; only alpha is tweened, from 0 to 1.
		Color textColor = self._guideText._text.color;
		Color outLineColor = self._guideText._outLine.effectColor;
		
		LeanTween.value(self.gameObject, delegate(Color c) {
			self._background.color = c;
		}, new Color(0, 0, 0, 0), new Color(0f, 0f, 0f, 200f/255f), 0.5f).setEase(LeanTweenType.linear).setOnComplete(delegate() 
		{
			LeanTween.value(self.gameObject, delegate(Color c) {
				self._guideText._text.color = c;
			}, new Color(textColor.r, textColor.g, textColor.b, 0), 
			   new Color(textColor.r, textColor.g, textColor.b, 1), 0.5f).setEase(LeanTweenType.linear);
			
			LeanTween.value(self.gameObject, delegate(Color c) {
				self._guideText._outLine.effectColor = c;
			}, new Color(outLineColor.r, outLineColor.g, outLineColor.b, 0), 
			   new Color(outLineColor.r, outLineColor.g, outLineColor.b, 1), 0.5f).setEase(LeanTweenType.linear).setOnComplete(delegate() {
					self._stateMachine.Run(HarvestView_FishingWindow.State.Shuffle);
			});

			
		});
		
		self._fishing.PlayAnimation("fl_loop", null, null, true);
	}
}
