/*
 * Plays the mixer synthesis animation with a Spine mixer and a shine effect layered over a fade
 * mask. OnInitialize loads both skeletons hidden and excluded from raycasts, and OnOpen starts a
 * position-adjust coroutine on each. Callers then fade the mask in and play a start clip named
 * from the result and a count. Next they blend or switch to the success or fail loop, which also
 * shows the matching result image. OnStartLoopAnimation is an external hook that PlayLoopAnimation
 * forwards to.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2Network;


namespace Cook2.Town{
	public class AcademyView_MixerEffect : IWindowView {
		public SpineUI mixer;
		public SpineUI effect;
		public Image fade_mask;
		public Image successImage;
		public Image failImage;
		public GameObject description;
		public Text descriptionText;
		public Sprite[] m_SpritesResult;
		public Transform[] card_Position; 
		public Framework.UI.CKButton closeButton;
		public Action OnStartLoopAnimation;

		protected override void OnInitialize(){
			mixer.SetSpineObject (Single.Resource.GetSkeleton ("Town/Academy/Ef_synthesis_mixer"));
			mixer.graphic.raycastTarget = false;
			mixer.SetVisible (false);

			effect.SetSpineObject( Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"));
			effect.graphic.raycastTarget = false;
			effect.SetVisible( false );

			successImage.SetVisible (false);
			failImage.SetVisible (false);
			description.SetActive (false);
		}
		protected override void OnOpen(){
			base.OnOpen ();
			Single.Coroutine.StartCoroutine( CKUtil.AdjustPosAnimation( mixer.graphic, 0.01f, 0f, 0f ));
			Single.Coroutine.StartCoroutine( CKUtil.AdjustPosAnimation( effect.graphic, 0.01f, 0f, 0f ));
		}

		/// <summary>
		/// Fades the mask linearly from clear to black at alpha 200/255 over half a second,
		/// starting from a forced transparent colour.
		/// </summary>
		public void PlayFadeAnimation(){
			fade_mask.color = new Color (0f, 0f, 0f, 0f);
			LeanTween.value( base.gameObject, (Color c) => {
				fade_mask.color = c;
			},new Color(0,0,0,0),new Color( 0,0,0,200/255f),0.5f).setEase(LeanTweenType.linear);
		}

		/// <summary>
		/// Clip names are "fl_fail_" or "fl_success_" plus a suffix; any result other than Fail
		/// uses the success prefix. Example: a success result with count 2 blends from
		/// "fl_success_2" into "fl_success_loop" over duration.
		/// </summary>
		public void BlendMixerAnimation( SynthesisResultType result, int count, float duration)
		{
			System.Text.StringBuilder fromName = new System.Text.StringBuilder();
			System.Text.StringBuilder toName = new System.Text.StringBuilder();
			if( result == SynthesisResultType.Fail ){
				fromName.Append( "fl_fail_" );
				toName.Append( "fl_fail_" );
			}
			else{
				fromName.Append( "fl_success_" );
				toName.Append( "fl_success_" );
			}
			fromName.Append( count.ToString() );
			toName.Append( "loop" );
			mixer.SetMixAnimation( fromName.ToString(), toName.ToString(), duration );
		}


		/// <summary>
		/// Uses the same naming as BlendMixerAnimation, but plays the numbered clip once without
		/// blending and makes the mixer visible first.
		/// </summary>
		public void PlayStartAnimation( SynthesisResultType result, int count ){
			System.Text.StringBuilder animationName = new System.Text.StringBuilder();
			if( result == SynthesisResultType.Fail ){
				animationName.Append( "fl_fail_" );
			}
			else{
				animationName.Append( "fl_success_" );
			}
			animationName.Append( count.ToString() );
			
			mixer.SetVisible( true );
			mixer.PlayAnimation( animationName.ToString(), null, null, false );
		}



		/// <summary>
		/// The result's enum value indexes m_SpritesResult. When that value is beyond the array,
		/// the image is shown with whatever sprite it already had.
		/// </summary>
		public void PlaySuccessAnimaion(SynthesisResultType result){
			mixer.PlayAnimation( "fl_success_loop", null, null, false );
			successImage.SetVisible( true );
			if( (int)result < m_SpritesResult.Length ){
				successImage.sprite = m_SpritesResult[(int)result];
			}
			failImage.SetVisible( false );
		}
		public void PlayFailAnimaion(){
			mixer.PlayAnimation( "fl_fail_loop", null, null, false );
			successImage.SetVisible( false );
			failImage.SetVisible( true );
		}

		public void BlendEffectAnimation( string fromName, string toName, float duration ){
			effect.SetMixAnimation( fromName, toName, duration );
		}

		public void PlayEffectAnimation( string animationName, bool loop ){
			if( loop ){
				effect.PlayAnimationLoop( animationName, null, null );
			}
			else {
				effect.PlayAnimation( animationName, null, null, false );
			}
		}

		/// <summary>
		/// Does nothing when no handler has been assigned.
		/// </summary>
		public void PlayLoopAnimation(){
			if( OnStartLoopAnimation != null ){
				OnStartLoopAnimation();
			}
		}
	}// class AcademyView_MixerEffect
}// namespace Cook2.Town
