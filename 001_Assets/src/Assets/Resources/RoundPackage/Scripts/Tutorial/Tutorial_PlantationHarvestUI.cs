/*
 * Draggable harvest-tool overlay for the tutorial plantation. While it is visible, dragging the
 * tool image moves it with the pointer and sends "Harvest" messages to the plantation object, with
 * IsHarvesting true on drag start and false on release. On release the tool snaps back to its
 * origin and the frame reappears. Call Initialize before positioning so m_screenMargin is set, and
 * call SetPlantation before any drag.
 */
using Cook2.Town;
using UnityEngine;
namespace Cook2.Tutorial
{
    public class Tutorial_PlantationHarvestUI : CKMonoBehaviour
    {
        public UGUIImage toolImage;
        public ToolAnimation toolAnimation;
        public UGUIImage frameImage;


        public Vector2 m_originPos;

        Tutorial_PlantationObject PlantationObject;
        float m_screenMargin;

        public void Initialize()
        {
            this.SetVisible(false);
            // Gap between the height a 16:9 screen of this width would have and the real height.
            // Example: 1280x800 gives |720 - 800| = 80. GetToolPosition adds this to the 720
            // reference height.
            m_screenMargin = Mathf.Abs(Screen.width / 16.0f * 9 - Screen.height);
        }

        public void SetVisible(bool visible)
        {
            UGUIExpansion.SetVisible(toolImage, visible);
            UGUIExpansion.SetVisible(frameImage, visible);

            if (visible == true)
            {
                // Drag listeners are attached on show, and the drag handler is disabled on hide,
                // so the tool only reacts to drags while it is visible.
                UGUIEvent_Drag beginHandler = UGUIEvent_Drag.Enable(toolImage);
                beginHandler.onBegin.AddListener(OnDragBegin_ToolImage);
                beginHandler.onDrag.AddListener(OnDrag_ToolImage);
                beginHandler.onEnd.AddListener(OnDragEnd_ToolImage);

                PlayToolAnimation();
            }
            else
            {
                UGUIEvent_Drag.Disable(toolImage);
                StopToolAnimation();
            }
        }

        public void SetPlantation(Tutorial_PlantationObject obj)
        {
            PlantationObject = obj;
        }

        public void SetOriginPosition(Vector2 position)
        {
            // Takes a screen position and converts it, so callers pass pixel coordinates, not
            // anchored ones.
            m_originPos = GetToolPosition(position);

            SetPositionOfTool(m_originPos);
            SetPositionOfFrame(m_originPos);
        }

        public void SetPositionOfTool(Vector2 vPos)
        {
            if (null == toolImage)
                return;

            toolImage.transform.anchoredPosition = vPos;
        }
        public void SetPositionOfFrame(Vector2 vPos)
        {
            if (null == frameImage)
                return;

            frameImage.transform.anchoredPosition = vPos;
        }

        public void PlayToolAnimation()
        {
            if (toolAnimation == null)
                return;

            toolAnimation.Play();
        }

        public void StopToolAnimation()
        {
            if (toolAnimation == null)
                return;

            toolAnimation.Stop();
        }

        void OnDragBegin_ToolImage(UGUIEvent_Drag e)
        {
            // While dragging, the frame is hidden and the tool follows the pointer.
            UGUIExpansion.SetVisible(frameImage, false);

            Vector2 pos = GetToolPosition((Vector2)e.screenPosition);
            SetPositionOfTool(pos);

            // Uses the object given to SetPlantation. The idle tool animation stops while
            // harvesting and restarts on release.
            PlantationObject.Send(Message.Create("Harvest").SetBool("IsHarvesting", true));
            StopToolAnimation();
        }

        void OnDrag_ToolImage(UGUIEvent_Drag e)
        {
            Vector2 pos = GetToolPosition((Vector2)e.screenPosition);
            SetPositionOfTool(pos);
        }

        void OnDragEnd_ToolImage(UGUIEvent_Drag e)
        {
            UGUIExpansion.SetVisible(frameImage, true);
            // Returns the tool to the position stored by SetOriginPosition.
            SetPositionOfTool(m_originPos);

            PlantationObject.Send(Message.Create("Harvest").SetBool("IsHarvesting", false));
            PlayToolAnimation();
        }

        public Vector2 GetToolPosition(Vector2 screenPosition)
        {
            Vector3 p_viewportPosition = Camera.main.ScreenToViewportPoint(screenPosition);
            // Maps viewport 0..1 to a space centred on zero: x to -640..640 and y to ±(720 +
            // margin)/2. Example: the screen centre (0.5, 0.5) gives (0, 0). With a margin of 80,
            // the top edge gives y = 800 - 400 = 400.
            Vector2 p_position = new Vector2(p_viewportPosition.x * 1280 - 640, p_viewportPosition.y * (720 + m_screenMargin) - (720 + m_screenMargin) * 0.5f);

            return p_position;
        }
    }
}
