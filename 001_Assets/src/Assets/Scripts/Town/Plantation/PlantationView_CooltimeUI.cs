/*
 * Shows how long a plantation still needs to grow and the ruby price to finish it at once, placed
 * over the plantation on the town canvas. The model's timer calls back each second to rebuild the
 * time text and recompute the cost. Its completion callback finishes planting while the parent is
 * visible. The ruby button only raises onBuy for whoever has subscribed. SetPlantationObject must
 * be called before the camera movement events trigger a reposition.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2.Town;
using Cook2.Framework;
using System.Text;
using UnityEngine.UI;
using Cook2.Lib;

namespace Cook2.Town
{
    public class PlantationView_CooltimeUI : IViewComponent<PlantationModel>
    {
        public Button rubyButton;

        public Text titleText;
        public Text timeText;
        public Text rubyText;

        public Event onBuy = new Event();

        private PlantationView_Object m_plantationObj;
        public class Event : UnityEngine.Events.UnityEvent { };

        public static PlantationView_CooltimeUI Create(PlantationModel plantation)
        {
            PlantationView_CooltimeUI cooltime = Single.Resource.GetGameObject("Plantation_CooltimeUI").GetComponent<PlantationView_CooltimeUI>();
            cooltime.Initialize(plantation);
            // Parented to the town UI canvas with worldPositionStays false, so its local transform
            // stays relative to the canvas.
            cooltime.SetParent(Single.UITown.m_pCanvas, false);
            cooltime.localScale = Vector2.one;
            return cooltime;
        }

        public static void Release(PlantationView_CooltimeUI view)
        {
            // Listeners are removed through Release before the GameObject is destroyed.
            view.Release();
            Object.Destroy(view.gameObject);
        }

        override protected void OnInitialize()
        {
            model.timer.onSecondChanged.AddListener(OnChange_Timer);
            model.timer.onComplete.AddListener(OnComplete_Timer);
            rubyButton.onClick.AddListener(OnClick_RubyButton);

            titleText.text = string.Format("{0} :", Single.Table.GetString(11010010));
            SetVisible(false);
        }

        override protected void OnRelease()
        {
            // These checks let release run even when no model or timer was attached.
            if(model != null && model.timer != null)
            {
                model.timer.onSecondChanged.RemoveListener(OnChange_Timer);
                model.timer.onComplete.RemoveListener(OnComplete_Timer);
            }
            if(rubyButton != null)
            {
                rubyButton.onClick.RemoveListener(OnClick_RubyButton);
            }
        }

        public void SetPlantationObject(PlantationView_Object plantationObj)
        {
            m_plantationObj = plantationObj;
        }
        public void RegistCameraMovementEvent(CameraMovement compoenet)
        {
            compoenet.movementEvent.AddListener(OnUpdateCoolTimeUIPosition);
        }
        public void ReleaseCameraMovementEvent(CameraMovement compoenet)
        {
            compoenet.movementEvent.RemoveListener(OnUpdateCoolTimeUIPosition);
        }

        private void OnChange_Timer(Timer timer)
        {
            // Days are folded into the hour figure: 1 day and 3 hours shows 27 hours.
            int hour = timer.remainedDay * 24 ;

            string szRemain_time = StringUtility.ReplaceByParameter(Single.Table.GetString(1010014), new[] { (hour + timer.remainedHour).ToString() });
            string szRemain_minute = StringUtility.ReplaceByParameter(Single.Table.GetString(1010015), new[] { timer.remainedMinute.ToString() });
            string szRemain_second = StringUtility.ReplaceByParameter(Single.Table.GetString(1010016), new[] { timer.remainedSecond.ToString() });


            // The completion cost is recomputed from the remaining total seconds on every tick and
            // stored on the model, so the shown price and the model stay in step.
            model.SetRubyCostForComplete((int)Single.Table.GetRecipeCompletionCost(timer.remainedTotalSecond));
            rubyText.text = string.Format("{0}", model.GetRubyCostForComplete());
            timeText.text = string.Format("{0}{1}{2}", szRemain_time, szRemain_minute, szRemain_second);
        }

        private void OnComplete_Timer(Timer timer)
        {
            // Completes planting only while the parent view is shown.
            if(parent.IsVisible())
            {
                model.CompletePlanting();
            }
        }

        private void OnClick_RubyButton()
        {
            onBuy.Invoke();
        }

        public void OnUpdateCoolTimeUIPosition()
        {
            // Anchors the UI 0.55 units above the plantation, then converts that point to screen
            // and then to canvas coordinates through the plantation object.
            Vector2 worldpos = m_plantationObj.m_pCamera.WorldToScreenPoint(m_plantationObj.position + Vector3.up * 0.55f);
            this.transform.localPosition = m_plantationObj.GetCanvasPosition(worldpos);
        }
    }
}
