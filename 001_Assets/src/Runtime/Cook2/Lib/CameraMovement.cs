using UnityEngine;
using UnityEngine.Events;

namespace Cook2.Lib
{
    //==============================================
    // comment : 타운 카메라 이동 (카메라 오브젝트의 컴포넌트)
    //           한 손가락(마우스) 드래그로 카메라를 끌어 옮기고, SetTargetPos 로 목표 위치까지 부드럽게 옮김
    //           카메라가 움직인 프레임마다 movementEvent (월드 오브젝트에 붙은 UI 위치 갱신)
    //           enabled = false 이면 드래그를 받지 않음 (창이 열려 있을 때)
    //==============================================
    [RequireComponent(typeof(Camera))]
    public class CameraMovement : MonoBehaviour
    {
        private const float TARGET_SPEED = 5f;
        private const float TARGET_STOP_DISTANCE = 0.001f;

        public UnityEvent movementEvent = new UnityEvent();

        private Camera m_camera;
        private bool m_hasTarget;
        private Vector3 m_targetPos;
        private bool m_dragging;
        private Vector3 m_dragWorldPos;
        private Vector3 m_lastPosition;

        void Awake()
        {
            m_camera = GetComponent<Camera>();
            m_lastPosition = transform.position;
        }

        void OnDisable()
        {
            m_dragging = false;
        }

        public void SetTargetPos(Vector3 targetPos)
        {
            m_targetPos = new Vector3(targetPos.x, targetPos.y, transform.position.z);
            m_hasTarget = true;
        }

        void Update()
        {
            UpdateDrag();

            if (m_hasTarget)
            {
                transform.position = Vector3.Lerp(transform.position, m_targetPos, Mathf.Clamp01(TARGET_SPEED * Time.deltaTime));
                if ((transform.position - m_targetPos).sqrMagnitude <= TARGET_STOP_DISTANCE * TARGET_STOP_DISTANCE)
                {
                    transform.position = m_targetPos;
                    m_hasTarget = false;
                }
            }

            if (transform.position != m_lastPosition)
            {
                m_lastPosition = transform.position;
                movementEvent.Invoke();
            }
        }

        private void UpdateDrag()
        {
            bool pressed;
            Vector3 screenPos;
            if (Input.touchCount > 0)
            {
                pressed = Input.touchCount == 1;
                screenPos = Input.GetTouch(0).position;
            }
            else
            {
                pressed = Input.GetMouseButton(0);
                screenPos = Input.mousePosition;
            }

            if (!pressed || m_camera == null)
            {
                m_dragging = false;
                return;
            }

            Vector3 worldPos = m_camera.ScreenToWorldPoint(screenPos);
            if (!m_dragging)
            {
                m_dragging = true;
                m_hasTarget = false;
                m_dragWorldPos = worldPos;
                return;
            }

            // 누른 곳의 월드 위치가 손가락 아래에 남도록 카메라를 반대로 옮김
            Vector3 delta = m_dragWorldPos - worldPos;
            transform.position += new Vector3(delta.x, delta.y, 0f);
        }
    }
}
