/*
 * A small play-button menu that follows a selected object on screen. Pressing the button plays the
 * object's sound in the way its SoundType selects, then closes the menu. Open stores the object,
 * its MeshRenderer and its info, shows the menu by scaling it to 1 and hooks the button. Update
 * re-anchors the menu above the object every frame while it is open. Close clears that state,
 * hides the menu and resets the selection in LayerManager.
 */
using UnityEngine;
using Cook2;

public class ObjectSoundMenu : BaseUIObject
{
    /// <summary>
    /// Canvas lift above the object, divided by the zoom ratio in SetObjectPos.
    /// </summary>
    private const float HEIGHT_VALOCITY = 10f;
    public BaseUIButton m_ButtonPlay    = null;

    private BaseObject m_BaseObject = null;
    private MeshRenderer m_MeshRenderer = null;

    private ObjectInfo m_ObjectInfo = null;

    public void SetObjectInfo(ObjectInfo objectInfo)
    {
        m_ObjectInfo = objectInfo;
    }    

    private bool m_isOpened = false;

    public bool IsOpened()
    {
        return m_isOpened;
    }

    public override void Awake()
    {
        base.Awake();
        // Set true so the Close call in Start passes its guard and hides the menu.
        m_isOpened = true;
    }

    public override void Start()
    {
        base.Start();
        Close();
    }       

    private Transform ptransform;
    private Transform m_transform
    {
        get {
            if (null == ptransform) {
                ptransform = gameObject.GetComponent<Transform>();
            }
            return ptransform;
        }           
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        m_ButtonPlay.SetEnable(_enable);
    }

    public void Open(BaseObject baseObject, ObjectInfo objectInfo)
    {
        m_isOpened = true;

        m_BaseObject = baseObject;
        // Update tracks the object only if it has a MeshRenderer; without one, the menu stays
        // where it was last placed.
        m_MeshRenderer = baseObject.GetComponent<MeshRenderer>();

        m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        SetObjectInfo(objectInfo);

        
        SetEnable(true);

        if (m_ButtonPlay != null)
        {
            m_ButtonPlay.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
        }
    }        

    private void onSelectedButtons(BaseEvent _event)
    {        
        if (m_ObjectInfo != null)
        {
            // SoundType 2 plays the sound as looping object BGM, 3 plays it once, and 4 plays it
            // as an effect; any other value plays nothing and leaves the menu open.
            switch (m_ObjectInfo.SoundType)
            {
                case 2:
                {
                    Single.Audio.PlayObjectBGM(m_ObjectInfo.Sound.ToString());
                    Close();
                }
                break;

                case 3:
                {
                    Single.Audio.PlayObjectBGMOnce(m_ObjectInfo.Sound.ToString());
                    Close();
                }
                break;

                case 4:
                {
                    Single.Audio.PlayFX(m_ObjectInfo.Sound.ToString());
                    Close();
                }
                break;
            }
        }
    }

    public void Close()
    {
        if (m_isOpened)
        {
            m_isOpened = false;
            m_transform.localScale = new Vector3(0f, 0f, 1f);
            // Clearing the object stops Update from moving the menu.
            m_BaseObject = null;
            m_ObjectInfo = null;
            SetEnable(false);

            LayerManager.Instance.InitSelectedObject();


            m_ButtonPlay.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
        }
    }

    public void SetObjectPos(Vector3 _objectPos)
    {
        Vector3 topos = m_transform.localPosition;
        topos.x = _objectPos.x;
        // At a zoom ratio of 0.5, the menu sits 20 units above the object.
        topos.y = _objectPos.y + HEIGHT_VALOCITY / CameraManager.Instance.GetZoomRatio(); ;

        if (!m_transform.localPosition.Equals(topos))
        {
            m_transform.localPosition = topos;
        }
    }


    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
        bool result = m_isOpened;

        // With no play button assigned, an open menu counts every touch as a hit.
        if (result && m_ButtonPlay != null)
        {
            result = m_ButtonPlay.IsIntersect(_touchPosByCanvas);
           
        }
        return result;
    }

    private void Update()
    {
        if (IsOpened() && m_BaseObject != null && m_MeshRenderer != null)
        {
            Vector3 objpos = m_BaseObject.GetLocalPos();
            // Lifts the anchor by half of the renderer's vertical half-extent, which is a quarter
            // of the bounds height, before converting it for the zoom.
            objpos.y += m_MeshRenderer.bounds.extents.y * 0.5f;
            
            Vector3 topos = (Vector3)(LayerManager.Instance.revisionPositionByZoom(objpos));
            SetObjectPos(topos);
        }
    }
}
