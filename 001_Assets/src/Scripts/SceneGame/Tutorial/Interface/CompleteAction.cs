/*
 * Holds two callbacks, one for a finished tutorial chapter and one for a finished behavior within
 * a chapter, each set through a setter that returns the instance so calls can be chained.
 */
using System;
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class CompleteAction
	{
		public Action< TutorialChapter > OnCompleteChapter;
		public Action< TutorialChapter, BEHAVIOR_TYPE, DIALOGUE_INDEX > OnCompleteBehavior;

		public CompleteAction SetOnComplete( Action< TutorialChapter > onComplete )
		{
			OnCompleteChapter	= onComplete;
			return this;
		}

		public CompleteAction SetOnComplete( Action< TutorialChapter, BEHAVIOR_TYPE, DIALOGUE_INDEX > onComplete )
		{
			OnCompleteBehavior	= onComplete;
			return this;
		}
	}
}
