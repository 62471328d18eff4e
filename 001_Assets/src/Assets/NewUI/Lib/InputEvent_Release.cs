/*
 * Fires a callback when a mouse press that started over this object's collider is released over it
 * again. AddListener attaches or reuses the component, fills the 3D and 2D collider fields from
 * the owner and adds the callback; RemoveListener and ClearListener disable the component. Update
 * keeps one pressed flag between frames and returns early while Single.GameInfo.IsIgnoreTownInput
 * is true.
 */
using UnityEngine;

public class InputEvent_Release : MonoBehaviour 
{
    System.Action m_onRelease;

    public Camera camera;
    public Collider collider;
    public Collider2D collider2D;

    public bool logMessage;
    bool m_isPressed;


    static public InputEvent_Release AddListener(Component owner, Camera camera, System.Action onRelease)
    {
        InputEvent_Release inputEvent_release = owner.GetComponent<InputEvent_Release>();

        if (inputEvent_release == null)
            inputEvent_release = owner.gameObject.AddComponent<InputEvent_Release>();

        // Both collider fields are read again when either one is empty.
        if (inputEvent_release.collider == null || inputEvent_release.collider2D == null)
        {
            inputEvent_release.collider = owner.GetComponent<Collider>();
            inputEvent_release.collider2D = owner.GetComponent<Collider2D>(); 
        }

        // Re-enables the component and adds the callback with +=, so one callback added twice runs
        // twice.
        inputEvent_release.enabled = true;
        inputEvent_release.camera = camera;
        inputEvent_release.m_onRelease += onRelease;

        return inputEvent_release;
    }

    static public void RemoveListener(Component owner, System.Action onRelease)
    {
        InputEvent_Release inputEvent_release = owner.GetComponent<InputEvent_Release>();

        if (inputEvent_release != null)
        {
            inputEvent_release.enabled = false;
            inputEvent_release.m_onRelease -= onRelease;
        }
    }

    static public void ClearListener(Component owner)
    {
        InputEvent_Release inputEvent_release = owner.GetComponent<InputEvent_Release>();

        if (inputEvent_release != null)
        {
            inputEvent_release.enabled = false;
            // Drops every callback at once, unlike RemoveListener, which removes one.
            inputEvent_release.m_onRelease = null;
        }
    }

	// Update is called once per frame
	void Update () 
    {
        // While input is ignored, the pressed flag is left as it was, so a press can still
        // complete on a later release once input resumes.
        if (Single.GameInfo.IsIgnoreTownInput())
        {
            return;
        }

        if (Input.GetMouseButtonDown(0))
        {            
            if (IsRaycastHit(Input.mousePosition))
            {
                // A press that starts off the collider leaves the flag unset, so a later release
                // over it does nothing.
                m_isPressed = true;
            }

        }
        else if (m_isPressed && Input.GetMouseButtonUp(0))
        {
            m_isPressed = false;

            // Pointer movement between press and release is not checked; only the release point
            // must hit.
            if (IsRaycastHit(Input.mousePosition))
            {
                OnRelease(); 
            }
            
        }
    }

    bool IsRaycastHit(Vector2 screenPos)
    {
        if (collider != null)
        {
            Ray ray = camera.ScreenPointToRay(screenPos);
            RaycastHit hit;
            // Limits the ray to this object's layer; a nearer collider on that layer makes the
            // test fail.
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

    void OnRelease()
    {
        if (SelectServerSetting.m_ShowLog)
        {            
            Debug.Log(string.Format("[{0}] OnRelease()", gameObject.name));
        }

        if (m_onRelease != null)
        {
            m_onRelease();
        }
    }    
        
}
