/*
 * Plays the toast-machine synthesis result effect. OnInitialize loads Spine skeletons for the
 * machine's front and rear, the main and sub cards, the shine effect and the result cloud, makes
 * them ignore raycasts and hides them, along with the result images and texts. Show moves the
 * controller's main and sub cards under this view, sets the blend times, starts the fade, and on
 * the next frame starts the controller's Start coroutine. The Play methods, BlendEffectAnimation
 * and SetCloud expose the separate animation steps, and PlayLoopAnimation forwards to
 * OnStartLoopAnimation.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2.Framework.UI;
using Cook2.MVC;

namespace Cook2.Town
{
	public class AcademyView_ToastEffect : IView<AcademyModel>
	{
		public SpineUI 	toast_front;		// 토스트기계 앞
		public SpineUI 	toast_rear;			// 토스트기계 뒤
		public SpineUI	toast_card_main;	// 토스트기계 메인카드
		public SpineUI[]	toast_card_sub;	// 토스트기계 서브카드
		public SpineUI 	effect;				// 토스트기계 이펙트
		public SpineUI	cloud;				// 성공여부	
		
		public Image	fade_mask;			// 검은 화면 효과
		public Image	successImage;		// 성공 표시 이미지
		public Image	breakthroughImage;	// 돌파 표시 이이지
		public Image	levelupImage;		// 레벨업 표시 이미지
		public Text		levelText;			// 레벨 증가량
		public Text		maxLevelText;		// 맥스레벨 증가량
		public GameObject	description;	// 효과 설명
		public Text		descriptionText;	// 효과 텍스트
		
		public Transform cards_Parent;	// 카드 부모
		public CKButton	closeButton;	// 닫기 버튼
		
		/// <summary>
		/// PlayLoopAnimation invokes this delegate only when it is set.
		/// </summary>
		public System.Action OnStartLoopAnimation;

		public uint STRING_INDEX_SUCCESS = 1010107;

		//////////////////////////////////////////////////////
		// View indicator
		//////////////////////////////////////////////////////
		protected override	void		OnInitialize ()
		{
			toast_front.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_fr"), 0.01f);
			// With raycastTarget off, the effect layers do not catch clicks meant for the UI
			// beneath them.
			toast_front.graphic.raycastTarget = false;
			toast_front.SetVisible(false);
			
			toast_rear.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast"), 0.01f);
			toast_rear.graphic.raycastTarget = false;
			toast_rear.SetVisible(false);
			
			toast_card_main.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_card"), 0.01f);
			toast_card_main.graphic.raycastTarget = false;
			toast_card_main.SetVisible(false);
			
			// Each sub-card slot gets its own instance of the same card skeleton.
			for(int i = 0 ; i < toast_card_sub.Length; i++)
			{
				toast_card_sub[i].SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_card"), 0.01f);
				toast_card_sub[i].graphic.raycastTarget = false;
				toast_card_sub[i].SetVisible(false);
			}
			
			effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"), 0.01f);
			effect.graphic.raycastTarget = false;
			effect.SetVisible(false);
			
			cloud.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward_font"), 0.01f);
			cloud.graphic.raycastTarget = false;
			cloud.SetVisible(false);
			
			//설명이랑 레벨이랑 없음
			successImage.SetVisible(false);
			breakthroughImage.SetVisible(false);
			levelupImage.SetVisible(false);
			levelText.SetVisible(false);
			maxLevelText.SetVisible(false);
			description.SetActive(false);
		}
		
		[CKAttributeToShowFunc]
		public void Show()
		{		
			var acd_con = controller as AcademyController_ToastEffect;
			acd_con.m_mainCard.SetParent(this, false);
			
			// Both card types use centered anchors. The main card sits at (-430, -550) and every
			// sub card at the mirrored (430, -550). All stay hidden until the animation shows
			// them.
			acd_con.m_mainCard.rectTransform.anchorMin = Vector2.one * 0.5f;
			acd_con.m_mainCard.rectTransform.anchorMax = Vector2.one * 0.5f;
			acd_con.m_mainCard.rectTransform.localPosition = new Vector2( -430, -550 );
			acd_con.m_mainCard.rectTransform.localScale = Vector2.one;
			acd_con.m_mainCard.SetVisible(false);
			
			for(int i = 0; i < acd_con.m_subCards.Count; i++)
			{
				acd_con.m_subCards[i].SetParent(this, true);
				
				acd_con.m_subCards[i].rectTransform.anchorMin = Vector2.one * 0.5f;
				acd_con.m_subCards[i].rectTransform.anchorMax = Vector2.one * 0.5f;
				acd_con.m_subCards[i].rectTransform.localPosition = new Vector2( 430, -550 );
				acd_con.m_subCards[i].rectTransform.localScale = Vector2.one;
				
				// Sibling indices are given in reverse list order. With three sub cards, card 0
				// gets index 2, card 1 gets 1 and card 2 gets 0.
				acd_con.m_subCards[i].rectTransform.SetSiblingIndex(acd_con.m_subCards.Count-1-i);
				acd_con.m_subCards[i].SetVisible(false);
			}
			
			// 애니메이션 준비
			BlendToastAnimation(0.1f);
			PlayFadeAnimation();
			
			
			// 다음 프레임에 진행해서 리사이징이 끝나야 한다.
			Single.Coroutine.NextFrame(()=>{StartCoroutine(acd_con.Start());});
		}
		
		public void		PlayFadeAnimation()
		{
			// 검은 화면 측정
			fade_mask.color = new Color(0, 0, 0, 0);

			// Linearly raises the black mask's alpha from 0 to 0.78431374 over 0.5 seconds, so the
			// mask never becomes fully opaque.
			LeanTween.value(gameObject, (Color c) =>{ fade_mask.color = c; }, new Color(0, 0, 0, 0), new Color(0, 0, 0, 0.78431374f), 0.5f).setEase(LeanTweenType.linear);
		}
		
		//////////////////////////////////////////////////////
		// Animation
		//////////////////////////////////////////////////////
		public void	BlendToastAnimation(float duration)
		{
			// Both machine layers get the same start-to-process and process-to-action mixes, so
			// their transitions line up.
			toast_front.SetMixAnimation("fl_start", 	"fl_process", duration);			
			toast_front.SetMixAnimation("fl_process", 	"fl_action",  duration);						
			toast_rear.SetMixAnimation("fl_start", 		"fl_process", duration);						
			toast_rear.SetMixAnimation("fl_process", 	"fl_action",  duration);			
		}
		
		/// <summary>
		/// Front and rear always play the same animation together, either looping or once.
		/// </summary>
		public void	PlayToastAnimation(string animationName, bool loop)
		{
			toast_front.SetVisible(true);
			toast_rear.SetVisible(true);
			
			if(loop)
			{ 
				toast_front.PlayAnimationLoop(animationName);
				toast_rear.PlayAnimationLoop(animationName);
			}
			else					
			{ 
				toast_front.PlayAnimation(animationName, null, null, false);
				toast_rear.PlayAnimation(animationName, null, null, false);
			}			
		}
		
		public void	PlayToastMainCardAnimation(string animationName)
		{
			toast_card_main.SetVisible(true);
			toast_card_main.PlayAnimation(animationName, null, null, false);
		}
		
		public void PlayToastSubCardAnimation (int index, string animationName)
		{
			if (toast_card_sub != null) 
			{
				// The index is clamped to the slot range. With three slots, 5 becomes 2 and -1
				// becomes 0. A null array plays nothing.
				if (index > toast_card_sub.Length - 1) 
				{
					index = toast_card_sub.Length - 1;
				} 
				else if (index < 0) 
				{
					index = 0;
				}

				toast_card_sub [index].SetVisible (true);
				toast_card_sub [index].PlayAnimation (animationName, null, null, false);
			}
		}
		
		public void BlendEffectAnimation(float duration)
		{
			// Only the action-to-loop transition of the shine effect is blended.
			effect.SetMixAnimation("fl_action", 	"fl_loop",  duration);
		}
		
		public void PlayEffectAnimation(string animationName, bool loop)
		{
			effect.SetVisible(true);
			
			if(loop) effect.PlayAnimationLoop(animationName);
			else 	 effect.PlayAnimation(animationName, null, null, false);
		}
		
		public void	PlayLoopAnimation()
		{
			if( OnStartLoopAnimation != null )
			{
				OnStartLoopAnimation();
			}
		}
		
		/// <summary>
		/// Picks the cloud animation from the level changes. Level 3 to 5 with max 10 to 12 plays
		/// action_twin_level and shows 2 and 2. A rise in max alone plays action_maxlevel, and a
		/// rise in level alone plays action_level. In any other case it returns with the cloud
		/// hidden and the texts unchanged.
		/// </summary>
		public void SetCloud(int prevLevel, int currentLevel, int prevMaxLevel, int currentMaxLevel)
		{
			string animationName = string.Empty;
			
			// 돌파
			if( (prevMaxLevel < currentMaxLevel) && (prevLevel < currentLevel) )
			{
				animationName = "action_twin_level";
				levelText.text = (currentLevel - prevLevel).ToString();
				maxLevelText.text = (currentMaxLevel - prevMaxLevel).ToString();
			}
			else if( (prevMaxLevel < currentMaxLevel) && (prevLevel == currentLevel) )
			{
				animationName = "action_maxlevel" ;
				maxLevelText.text = (currentMaxLevel - prevMaxLevel).ToString();
			}
			// 일반
			else if( (prevMaxLevel == currentMaxLevel) && (prevLevel < currentLevel) )
			{
				animationName = "action_level" ;
				levelText.text = (currentLevel - prevLevel).ToString();
			}
			
			if(string.IsNullOrEmpty(animationName)) return;
			
			cloud.SetVisible(true);
			cloud.graphic.Initialize(true); 
			cloud.PlayAnimation(animationName, null, null, false);
		}
	}
}
