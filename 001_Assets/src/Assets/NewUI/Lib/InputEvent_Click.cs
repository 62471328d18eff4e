/*
 * Turns a press and release on this object's collider into a click callback. AddListener attaches
 * or reuses the component, picks up the owner's 3D or 2D collider and adds the callback;
 * RemoveListener and ClearListener disable the component. Each frame, Update tracks one press: it
 * starts when the button goes down over the collider, is cancelled once the pointer drifts too far
 * in viewport space, and fires the callbacks on release if the pointer is still over the collider.
 * While pressed, it also reports to Single.GameInfo through SetIgnoreTownInputEvent.
 */
using UnityEngine;

public class InputEvent_Click : MonoBehaviour
{
    /// <summary>
    /// Maximum pointer travel in viewport units, which run 0 to 1 across the screen. It is compared
    /// squared, so on a 1000-pixel-wide screen about 10 pixels of horizontal drag cancels the
    /// click.
    /// </summary>
    public const float CANCEL_THRESHOLD = 0.01f;

    private System.Action m_onClick;
    public Camera camera;
    public Collider collider;
    public Collider2D collider2D;

    public bool logMessage;
    private Vector3 m_pressedViewPos;
    private bool m_isPressed;    
    
    static public InputEvent_Click AddListener(Component owner, Camera camera, System.Action onClick)
    {
        if (owner == null)
        {
            return null; 
        }

        InputEvent_Click inputEvent_click = owner.GetComponent<InputEvent_Click>();

        if (inputEvent_click == null)
            inputEvent_click = owner.gameObject.AddComponent<InputEvent_Click>();

        if (inputEvent_click != null)
        {
            // When either collider field is empty, both are read again from the owner, which may
            // set one of them to null.
            if (inputEvent_click.collider == null || inputEvent_click.collider2D == null)
            {
                inputEvent_click.collider = owner.GetComponent<Collider>();
                inputEvent_click.collider2D = owner.GetComponent<Collider2D>();         
            }

            // Adding a listener re-enables the component, since RemoveListener and ClearListener
            // disable it. Callbacks accumulate with +=, so adding the same one twice calls it
            // twice.
            inputEvent_click.enabled = true;
            inputEvent_click.camera = camera;
            inputEvent_click.m_onClick += onClick;
        }

        return inputEvent_click;
    }

    static public void RemoveListener(Component owner, System.Action onClick)
    {
        if (owner != null)
        {
            InputEvent_Click inputEvent_click = owner.GetComponent<InputEvent_Click>();

            if (inputEvent_click != null)
            {
                // Disabling stops Update for every listener on this owner, not just the removed
                // one, until the next AddListener.
                inputEvent_click.enabled = false;
                inputEvent_click.m_onClick -= onClick;
            }
        }
    }

    static public void ClearListener(Component owner)
    {
        InputEvent_Click inputEvent_click = owner.GetComponent<InputEvent_Click>();

        if (inputEvent_click != null)
        {
            inputEvent_click.enabled = false;
            inputEvent_click.m_onClick = null; 
        }
    }
    		
	// Update is called once per frame
	void Update () 
    {
        // No input is tracked while the global canvas's network warning is open.
        if (Single.UIGlobal.m_pGlobalCanvas != null &&
            Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning != null &&
            Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.IsOpened())
        {
            return;
        }

        if (Input.GetMouseButtonDown(0))
		{            
            if (IsRaycastHit(Input.mousePosition))
            {
                m_isPressed = true;
                m_pressedViewPos = camera.ScreenToViewportPoint(Input.mousePosition);
            }
            
		}
        else if (m_isPressed && Input.GetMouseButton(0))
        {
            Vector3 currentViewPos = camera.ScreenToViewportPoint(Input.mousePosition);

            // Example: moving from (0.50, 0.50) to (0.505, 0.505) gives 0.00005, which is under
            // 0.0001, so the press holds; moving to (0.52, 0.50) gives 0.0004 and cancels it.
            float dis = Vector3.SqrMagnitude(currentViewPos - m_pressedViewPos);

            m_isPressed = (dis <= CANCEL_THRESHOLD * CANCEL_THRESHOLD);
            
            // Passes true while the press is held and false once it is cancelled.
            Single.GameInfo.SetIgnoreTownInputEvent(m_isPressed);
        }
        else if (m_isPressed && Input.GetMouseButtonUp(0))
        {
            m_isPressed = false;

            int count = Input.touchCount;

            // Requires the release point to hit the collider again and Input.touchCount to be
            // exactly 1 in that frame.
            if (IsRaycastHit(Input.mousePosition) && count == 1)
            {                
                OnClick();
            }            
        }

        // Any release clears the ignore flag, whether or not this object was pressed.
        if (Input.GetMouseButtonUp(0))
        {            
            Single.GameInfo.SetIgnoreTownInputEvent(false);
        }
	}

    bool IsRaycastHit(Vector2 screenPos)
    {
        if (collider != null)
        {            
            Ray ray = camera.ScreenPointToRay(screenPos);
            RaycastHit hit;
            // The mask 1 << layer limits hits to this object's own layer; for example, layer 8
            // gives 256. The nearest hit must be this collider, so another collider on that layer
            // in front blocks the click.
            if (Physics.Raycast(ray, out hit, float.MaxValue, 1 << gameObject.layer))
            {
                return hit.collider == collider;
            }
        }
        else if (collider2D != null)
        {
            Vector3 worldPos = camera.ScreenToWorldPoint(screenPos);
            // A 2D raycast with zero direction tests only the point under the pointer.
            RaycastHit2D hit = Physics2D.Raycast(worldPos, Vector2.zero, float.MaxValue, 1 << gameObject.layer);

            return hit.collider == collider2D;
        }
        
        return false;
    }

    void OnClick()
    {
        // Clicks are dropped while Single.UIGlobal.IsUILayer reports true.
        if (Single.UIGlobal.IsUILayer())
            return;

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log(string.Format("[{0}] OnClick()", gameObject.name));
        }

        if (m_onClick != null)
        {
            m_onClick();            
        }        
    }   
}
