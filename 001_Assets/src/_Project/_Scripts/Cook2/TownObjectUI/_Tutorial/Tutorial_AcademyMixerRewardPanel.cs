/*
 * Holds the mixer and shine Spine graphics, the fade mask, the success image and the description
 * used by the mixer reward sequence, and exposes the methods Tutorial_AcademyMixerRewardController
 * calls to drive them. OnInitialize loads both skeletons, turns off their raycast targets so they
 * do not catch clicks, and hides every piece. OnOpen starts the fade. Mixer clip names are built
 * as fl_success_ followed by a number, so the skeleton needs one such clip for each card count the
 * controller can pass.
 */
using UnityEngine;

using UnityEngine.UI;

namespace Cook2.Tutorial
{
    public class Tutorial_AcademyMixerRewardPanel : Cook2.Town.IWindowView
    {
        public SpineUI mixer;
        public SpineUI effect;

        public Image fade_mask;
        public Image successImage;

        public GameObject description;
        public Text descriptionText;

        /// <summary>
        /// Slot transforms whose local positions the controller copies onto the sub card views by
        /// index.
        /// </summary>
        public Transform[] card_Position;

        protected override void OnInitialize()
        {
            mixer.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_mixer"), 0.01f);
            mixer.graphic.raycastTarget = false;
            mixer.SetVisible(false);

            effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"), 0.01f);
            effect.SetMixAnimation("fl_action", "fl_loop", 0.1f);
            effect.graphic.raycastTarget = false;
            effect.SetVisible(false);

            successImage.SetVisible(false);

            description.SetActive(false);

            base.OnInitialize();
        }

        protected override void OnOpen()
        {
            base.OnOpen();

            PlayFadeAnimation();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        public void PlayFadeAnimation()
        {
            // The mask is reset to fully transparent black and then tweened linearly over 0.5 s to
            // a partly opaque black, with the tween attached to the panel's own game object.
            fade_mask.color = new Color(0, 0, 0, 0f);
            LeanTween.value(base.gameObject, (c) =>
            {
                fade_mask.color = c;
            }, new Color(0, 0, 0, 0f), new Color(0, 0, 0, 0.784313738f), 0.5f).setEase(LeanTweenType.linear);
        }

        /// <summary>
        /// Builds the pair fl_success_&lt;count&gt; and fl_success_loop and sets a cross-fade of
        /// the given length between them; for example, count 1 gives fl_success_1.
        /// </summary>
        public void BlendMixerAnimation(int count, float duration)
        {
            System.Text.StringBuilder fromAnimation = new System.Text.StringBuilder();
            System.Text.StringBuilder toAnimation = new System.Text.StringBuilder();

            fromAnimation.Append("fl_success_");
            toAnimation.Append("fl_success_");

            fromAnimation.Append(count.ToString());
            toAnimation.Append("loop");

            mixer.SetMixAnimation(fromAnimation.ToString(), toAnimation.ToString(), duration);
        }

        /// <summary>
        /// Shows the mixer and plays the numbered success clip once; the blend set by
        /// BlendMixerAnimation smooths the later switch to fl_success_loop.
        /// </summary>
        public void PlayStartAnimation(int count)
        {
            System.Text.StringBuilder animationBuilder = new System.Text.StringBuilder();
            animationBuilder.Append("fl_success_");
            animationBuilder.Append(count.ToString());

            mixer.SetVisible(true);
            mixer.PlayAnimation(animationBuilder.ToString(), null, null);

        }

        public void PlaySuccessAnimaion()
        {
            mixer.PlayAnimation("fl_success_loop", null, null);
            successImage.SetVisible(true);
        }

        public void PlayFailAnimaion()
        {
            mixer.PlayAnimation("fl_fail_loop", null, null);

            successImage.SetVisible(false);
        }

        public void BlendEffectAnimation(string fromName, string toName, float duration)
        {
            effect.SetMixAnimation(fromName, toName, duration);
        }

        /// <summary>
        /// The loop flag chooses between the looping and the one-shot play method of the effect
        /// graphic.
        /// </summary>
        public void PlayEffectAnimation(string animationName, bool loop)
        {
            if (loop)
            {
                effect.PlayAnimationLoop(animationName, null, null);
            }
            else
            {
                effect.PlayAnimation(animationName, null, null);
            }
        }
    }
}
