/*
 * Base view for a plantation on the town map, wrapping its Spine object for position and collider
 * and giving child views a camera and a canvas conversion. Window and lock icon requests are
 * passed on to the current TownStep_Plantation, which holds the shared windows and the camera
 * movement.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;

namespace Cook2.Town
{
    public class PlantationView_Object : IViewComposite<PlantationModel>
    {
        public uint plantationID;
        public int depth;

        public SpineController spineObject;
        public CameraMovement m_pCameraMovement;

        float m_screenMargin;

        override public Vector3 position
        {
            get { return spineObject.position; }
            set { spineObject.position = value; }
        }

        public PlantationView_LockIcon lockIcon { get; private set; }

        /// <summary>
        /// The camera comes from the parent, which is treated as a scene step.
        /// </summary>
        public Camera m_pCamera { get { return ((ISceneStep)parent).m_pCamera; } }
        public ChefView_Object chefView { get; protected set; }

        override protected void OnInitialize()
        {

        }

        override public void EnableCollider(bool enabled)
        {
            spineObject.EnableCollider(enabled);
        }
        
        public void ShowLockIcon(float compensationValue, PlantSpecialtyType type=PlantSpecialtyType.Unknown)
        {
            // Does nothing when the plantation step is not the current one, so no icon is created.
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            if(step == null)
            {
                return;
            }

            lockIcon = PlantationView_LockIcon.Create(this.model, this);
            lockIcon.Initialize();
            lockIcon.ShowLockIcon(step.m_cameraMovement, compensationValue, type);
        }

        public Vector2 GetCanvasPosition(Vector2 screenPosition)
        {
            // The margin is the gap between the 16:9 height for this width and the real height:
            // 1920x1080 gives 0, and 1920x1200 gives 120.
            m_screenMargin = Mathf.Abs(Screen.width / 16.0f * 9.0f - Screen.height);
            Vector2 size = m_pCamera.ScreenToViewportPoint(screenPosition);
            // Maps viewport 0..1 onto a 1280-wide canvas centered on zero, with a height of 720
            // plus the margin: viewport (1, 1) gives (640, 360) at 1920x1080 and (640, 420) at
            // 1920x1200.
            size = new Vector2(size.x * 1280 - 1280 / 2, size.y * (720 + m_screenMargin) - (720 + m_screenMargin) / 2);
            return size;
        }

        public void OpenNoticeWindow(string text)
        {
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            step.OpenNoticeWindow(text);
        }

        public void OpenBuyWindow(string text, MONEY money, System.Action onBuy)
        {
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            step.OpenBuyWindow(text, money, onBuy);
        }

        public void OpenShopWindow(CShopMenuTabType menuTab)
        {
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            step.OpenShopWindow(menuTab);
        }

        public void OpenWorkWindow(System.Action onCancel)
        {
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            // Passes this plantation's model, so the work window acts on this plantation.
            step.OpenWorkWindow(this.model, onCancel);
        }

        public void OpenShopQuestionWindow(CShopMenuTabType menuTab)
        {
            var step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            step.OpenShopQuestionWindow(menuTab);
        }

        public override void SetVisible(bool visible)
        {
            base.SetVisible(visible);
        }
    }
}
