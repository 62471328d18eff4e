/*
 * Shows the player's name, level and experience bar on the restaurant screen, and opens the
 * profile panel when tapped. Awake calls Initialize, which subscribes to the shared user
 * data-change event and fires it at once so the labels fill immediately; Destroy undoes both
 * subscriptions and runs only when called. The level label only moves up, and SetUserExp uses the
 * shown level to refuse updates that would lag behind it.
 */
using UnityEngine;
using System;

using UnityEngine.UI;
using UnityEngine.Events;
using Cook2.Town;

namespace Cook2.Restaurant
{
    public class UserInfoIndicator : BaseUIObject
    {
        private const float TIME_TWEEN = 1.0f;
        private const float TIME_NEW_DELAY = 0.35f;
        private const float TIME_REMAIN_OPEN = 10.0f;

        public class Event : UnityEvent<UserInfoIndicator> { }
        public Event eventClick = new Event();

        public Slider Slider_UserExp;
        public Text textUserName;
        public Text textUserLevel;
        public Button buttonSelect;

        private int CurrentExp = 0;

        public override void Awake()
        {
            base.Awake();

            Initialize();
        }

        public void Destroy()
        {
            if( buttonSelect != null )
            {
                buttonSelect.onClick.RemoveListener( OnClick_SelectButton );
            }

            Single.User.eventDataChange.RemoveListener( UpdateUI );
        }

        public void Initialize()
        {
            if( buttonSelect != null )
            {
                buttonSelect.onClick.AddListener( OnClick_SelectButton );
            }

            Single.User.eventDataChange.AddListener( UpdateUI );
            // Invoking the shared event also notifies every other listener on it, not only this
            // indicator.
            Single.User.eventDataChange.Invoke( Single.User );
        }

        private void UpdateUI( CKUserData user )
        {
            textUserName.text = user.NickName;

            // Level text never goes down: with "5" shown, a user level of 4 leaves it unchanged;
            // empty text is filled only for a positive level. int.Parse throws if the label holds
            // non-numeric text.
            if (!string.IsNullOrEmpty(textUserLevel.text))
            {
                int _lvl = int.Parse(textUserLevel.text);
                if (_lvl <= user.Level && user.Level != 0)
                {
                    textUserLevel.text = user.Level.ToString();
                }
            }
            else if(user.Level > 0 )
            {
                textUserLevel.text = user.Level.ToString();
            }
        }

        private void OnClick_SelectButton()
        {
            if( LayerManager.Instance.GetLayerMode().Equals( LayerModeType.TakeAPicture ) == true )
            {
                return;
            }

            // Taps are ignored in picture mode and in chef mode.
            if( Single.UIRestaurant.IsChefMode() == true )
            {
                return;
            }

            Single.UIPanel.OpenPanel<ProfileUIPanel>();
        }

        public void SetUserExp( int _startExp, int _presentExp, int _maxExp )
        {
            bool isUpdatable = true;
            if( !string.IsNullOrEmpty( textUserLevel.text ) )
            {
                int shownLevel = int.Parse( textUserLevel.text );
                if( shownLevel > Single.User.Level )
                {
                    isUpdatable = false;
                }
            }

            if( isUpdatable == false )
            {
                return;
            }

            // Zero present and zero max mean no bar; the slider empties without a tween and
            // CurrentExp keeps its old value.
            if( _presentExp.Equals( 0 ) && _maxExp.Equals( 0 ) )
            {
                Slider_UserExp.value = 0.0f;
                return;
            }

            // Values are rebased to the level start: start 100, present 150 and max 300 give a
            // 0–200 range and a tween to 50.
            _presentExp -= _startExp;
            if( _presentExp < 0 )
            {
                _presentExp = 0;
            }

            int maxExp = _maxExp - _startExp;
            if( maxExp < 0 )
            {
                maxExp = 0;
            }

            Slider_UserExp.minValue = 0.0f;
            Slider_UserExp.maxValue = maxExp;

            LeanTween.value( gameObject, CurrentExp, _presentExp, TIME_TWEEN ).setDelay( 0 ).setOnUpdate( onUpdateTween ).setOnComplete( onCompletTween );

            // Stored immediately, not when the tween completes, so a later call tweens from this
            // target even if the previous tween is still running.
            CurrentExp = _presentExp;
        }

        void onUpdateTween( float _value )
        {
            Slider_UserExp.value = (float)_value;
        }

        void onCompletTween()
        {
            // Clamps the final slider value to the user's RestaurantMaxExp.
            if (Slider_UserExp.value >= Single.User.RestaurantMaxExp)
            {
                Slider_UserExp.value = Single.User.RestaurantMaxExp;
            }
        }

        public int GetCurrentExp()
        {
            return CurrentExp;
        }
    }
}
