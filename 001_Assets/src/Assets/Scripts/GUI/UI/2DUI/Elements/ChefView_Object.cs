/*
 * A Spine-driven chef character in the world, created from the ChefObject resource at scale 0.003.
 * Its animation name is built from a facing direction and an action state, so changing either one
 * replays the looping animation. LookAt picks the facing from where a target lies. A separate
 * personality effect is set up hidden, shown on request and hidden again after five seconds. The
 * None and Ready messages both hide the chef.
 */
using Cook2.MVC;
using System;
using Cook2.Lib;
using UnityEngine;

namespace Cook2.Town
{
	public class ChefView_Object : IViewComponent<ChefModel>
	{
		public enum Direction
		{
			fl_,
			fr_,
			rl_,
			rr_,
		}

		public enum State
		{
			idle,
			walk,
			cook,
			joy,
			eat,
		}

		public Direction currentDir;

		public State currentState;

		public SpineController spine { get; private set; }

		/// <summary>
		/// Position reads and writes go straight through to the Spine controller, so OnInitialize
		/// must set spine first.
		/// </summary>
		public override Vector3 position { get { return spine.position; } set { spine.position = value; } }

		public SpineController PersonalityEffect;
		
		public static ChefView_Object Create()
		{
			ChefView_Object cook = Single.Resource.GetGameObject("ChefObject").GetComponent<ChefView_Object>();
			cook.Initialize();
			cook.localScale = Vector3.one * 0.003f;

			return cook;
		}

		public static void Release(ChefView_Object view)
		{
			view.Release();
			view.DestroyGameObject();
		}

		protected override void OnInitialize()
		{
			spine = GetComponent<SpineController>();
			messenger.AddListener("None", OnMessage_None);
			messenger.AddListener("Ready", OnMessage_Ready);
		}

		protected override void OnSetModel()
		{
			spine.SetSpineData(model.GetSpineData());
		}

		public void SetPersonalityEffect(int depth = 0)
		{
			PersonalityEffect.SetSpineData(Single.Resource.GetSkeleton("Ef_personality_icon"));
			PersonalityEffect.Depth = depth;
			PersonalityEffect.SetVisible(false);
		}

		public void LookAt(Vector3 targetPos)
		{
			Direction dir = GetDirection(targetPos);

			if (currentDir != dir)
				SetDirection(dir);
		}

		public void SetDirection(Direction direction)
		{
			currentDir = direction;
			PlayAnimation();
		}

		public void SetState(State animation)
		{
			currentState = animation;
			PlayAnimation();
		}

		public void PlayAnimation()
		{
			// The enum names are joined, e.g. fl_ and walk give the animation fl_walk.
			spine.PlayAnimation(currentDir + "" + currentState, true);
		}

		public void PlayPersonalityEffect()
		{			
			PersonalityEffect.SetVisible(true);
			PersonalityEffect.PlayAnimation("fl_loop", true);

			Single.Coroutine.WaitTime(() =>
			{
				StopPersonalityEffect();
			}, 5f);			
		}

		public void StopPersonalityEffect()
		{
			if (model != null)
				model.isPersonalityEffect = false;
			
			if(PersonalityEffect != null)
				PersonalityEffect.SetVisible(false);
		}

		private Direction GetDirection(Vector3 targetPos)
		{
			Vector3 direction = targetPos - spine.position;
			Direction dir = Direction.fr_;
		
			// A positive y on the delta picks a rear-facing value: a target at (+1, +2) from the
			// chef gives rr_, and one at (-1, -2) gives fl_. Zero x counts as left.
			if (direction.x > 0)
				dir = direction.y > 0 ? Direction.rr_ : Direction.fr_;
			else
				dir = direction.y > 0 ? Direction.rl_ : Direction.fl_;

			return dir;
		}

		private void OnMessage_None(Message msg)
		{
			SetVisible(false);
		}

		private void OnMessage_Ready(Message msg)
		{
			SetVisible(false);
		}
	}
}
