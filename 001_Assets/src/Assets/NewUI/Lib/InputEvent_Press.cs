/*
 * Fires a callback the moment a press begins over this object's 3D or 2D collider, with no release
 * or drag check. AddListener attaches or reuses the component and adds the callback;
 * RemoveListener disables the component and removes one callback. Update skips all input while
 * Single.GameInfo.IsIgnoreTownInput is true.
 */
using UnityEngine;

public class InputEvent_Press : MonoBehaviour 
{
    public Camera camera;
    public Collider collider;
    public Collider2D collider2D;

    public bool logMessage;

    System.Action m_onPress;

    static public InputEvent_Press AddListener(Component component, Camera camera, System.Action onPress)
    {
        InputEvent_Press ie = component.GetComponent<InputEvent_Press>();

        if (ie == null)
            ie = component.gameObject.AddComponent<InputEvent_Press>();

        // If either collider field is empty, both are read again from the component.
        if (ie.collider == null || ie.collider2D == null)
        {
            ie.collider = component.GetComponent<Collider>();
            ie.collider2D = component.GetComponent<Collider2D>(); 
        }

        ie.enabled = true;
        ie.camera = camera;
        ie.m_onPress += onPress;

        return ie;
    }

    static public InputEvent_Press RemoveListener(Component component, System.Action onPress)
    {
        InputEvent_Press ie = component.GetComponent<InputEvent_Press>();

        if (ie != null)
        {
            ie.enabled = false;
            ie.m_onPress -= onPress;
        }

        return ie;
    }
    
    void Update()
    {
        if (Single.GameInfo.IsIgnoreTownInput())
        {
            return;
        }
                
        // Mouse presses are handled only when no touches are present; touches go through the loop
        // below instead.
        if (Input.touchCount == 0 && Input.GetMouseButtonDown(0) && IsRaycastHit(Input.mousePosition))
        {
            OnPress();
        }
            
        if (Input.touchCount > 0)
        {            
            // Every touch that begins over the collider in this frame calls OnPress, so two
            // fingers landing together give two calls.
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);

                if (touch.phase == TouchPhase.Began && IsRaycastHit(touch.position))
                {
                    OnPress();
                }
            }            
        }
    }

    bool IsRaycastHit(Vector2 screenPos)
    {
        if (collider != null)
        {
            Ray ray = camera.ScreenPointToRay(screenPos);
            RaycastHit hit;
            // Only this object's layer is tested, and the nearest hit must be this collider.
            if (Physics.Raycast(ray, out hit, float.MaxValue, 1 << gameObject.layer))
            {
                return hit.collider == collider;
            }
        }
        else if (collider2D != null)
        {
            Vector3 worldPos = camera.ScreenToWorldPoint(screenPos);
            RaycastHit2D hit = Physics2D.Raycast(worldPos, Vector2.zero, float.MaxValue, 1 << gameObject.layer);

            return hit.collider == collider2D;
        }

        return false;
    }

    void OnPress()
    {
        if (SelectServerSetting.m_ShowLog)
        {            
            Debug.Log(string.Format("[{0}] OnPress()", gameObject.name));
        }

        // Calls every callback added with AddListener.
        m_onPress();
    }
}
