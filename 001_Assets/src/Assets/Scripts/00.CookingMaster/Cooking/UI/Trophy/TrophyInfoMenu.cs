/*
 * Floating label that shows a selected object's description above it and follows the object every
 * frame while open. Open fills the text and shows the menu at full scale; Close hides it by
 * scaling it to zero and clears the selection in LayerManager. IsIntersect always returns false,
 * so the menu never reports a touch.
 */
using UnityEngine;

using UnityEngine.UI;

public class TrophyInfoMenu : BaseUIObject
{
    private const float HEIGHT_VALOCITY = 10.0f;

    private BaseObject m_BaseObject = null;
    private MeshRenderer m_MeshRenderer = null;
    private ObjectInfo m_ObjectInfo = null;

    public Image m_ImageBackground = null;
    public Text m_TextInfo = null;
    private bool m_isOpened = false;

    private Transform m_transform;
    public override void Awake()
    {
        base.Awake();

        // Starting as opened lets Start's Close actually run, because Close does nothing when the
        // menu is already closed; the menu therefore begins hidden with the selection cleared.
        m_isOpened = true;
        m_transform = gameObject.GetComponent<Transform>();
    }

    public override void Start()
    {
        base.Start();
        Close();
    }

    public void Open( BaseObject _baseObject, ObjectInfo _objectInfo )
    {
        m_isOpened = true;
        m_BaseObject = _baseObject;
        m_ObjectInfo = _objectInfo;
        m_MeshRenderer = _baseObject.gameObject.GetComponent<MeshRenderer>();

        // A caret in the description string becomes a line break.
        m_TextInfo.text = Single.Table.GetString( m_ObjectInfo.StringIDDescription ).Replace( "^", "\n" );
        m_transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
    }

    public bool IsOpened()
    {
        return m_isOpened;
    }

    public void Close()
    {
        if( m_isOpened == true )
        {
            m_isOpened = false;
            m_transform.localScale = new Vector3( 0.0f, 0.0f, 1.0f );
            m_BaseObject = null;

            LayerManager.Instance.InitSelectedObject();
        }
    }

    public override bool IsIntersect( Vector2 _touchPosByCanvas )
    {
        return false;
    }

    public void SetObjectPos( Vector3 _objectPos )
    {
        Vector3 castPos = m_transform.localPosition;
        castPos.x = _objectPos.x;
        // The lift shrinks as zoom grows: with a zoom ratio of 2, the menu sits 5 units above the
        // point.
        castPos.y = _objectPos.y + ( HEIGHT_VALOCITY / CameraManager.Instance.GetZoomRatio() );

        if( m_transform.localPosition.Equals( castPos ) == false )
        {
            m_transform.localPosition = castPos;
        }
    }

    private void Update()
    {
        if( IsOpened() == true && m_BaseObject != null && m_MeshRenderer != null )
        {
            Vector3 convertPos = m_BaseObject.GetLocalPos();
            // Aims above the object's centre by half its mesh's vertical extent before the zoom
            // correction.
            convertPos.y += ( m_MeshRenderer.bounds.extents.y * 0.5f );

            Vector3 revisionPos = LayerManager.Instance.revisionPositionByZoom( convertPos );
            SetObjectPos( revisionPos );
        }
    }
}
