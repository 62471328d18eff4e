/*
 * Base Unity component for placed game objects that stores an id, a unique id, a facing direction,
 * a state, a disposed flag and two grid cells, and moves the object through its Transform's local
 * position. Setting a different current grid also resets the move grid to it, while SetMoveGrid
 * changes only the move grid. Intersection, selection and transparency hooks do nothing here, and
 * the intersection checks return false, until subclasses override them.
 */
using UnityEngine;
using Cook2;

public class BaseObject : DispatcherObject, IObject
{
    protected uint m_id;

    protected ulong m_uniqueID;

    protected ObjectDirection m_direction;

    private Transform ptransform;

    protected bool m_Disposed;

    /// <summary>
    /// Both grids start at (-1, -1) until SetCurrentGrid or SetMoveGrid is called.
    /// </summary>
    private Grid m_grid = new Cook2.Grid(-1, -1);
    private Grid m_MoveGrid = new Cook2.Grid(-1, -1);

    protected Transform m_transform
    {
        get
        {
            // The Transform is looked up on first use and cached, so later position calls reuse
            // it.
            if (null == ptransform)
            {
                ptransform = this.gameObject.GetComponent<Transform>();
            }
            return ptransform;
        }
    }

    public BaseObject()
    {
        
    }

    public override void Awake()
    {
        base.Awake();

        // Runs after base setup and resets id to 0 and direction to Front_Left, overwriting any
        // values set before Awake.
        m_id = 0;
        m_direction = ObjectDirection.Front_Left;
    }

    public virtual void EnableSelectedMode(bool _isEnable)
    {
        return;
    }

    public virtual void SetCurrentGrid(Grid _grid)
    {
        // An equal grid returns early and leaves a pending move grid untouched; only a different
        // grid resets m_MoveGrid to match.
        if (m_grid.Equals(_grid))
            return;

        m_grid = _grid;
        m_MoveGrid = m_grid;
    }

    public Grid GetCurrentGrid()
    {
        return m_grid;
    }

    public void SetMoveGrid(Grid grid)
    {
        m_MoveGrid = grid;
    }

    public Grid GetMoveGrid()
    {  
        return m_MoveGrid;
    }

    public virtual void AppliedNextDirection()
    {
    }
    

    public virtual void SetDirection(ObjectDirection _direction)
    {
        m_direction = _direction;
    }

    public ObjectDirection GetDirection()
    {
        return m_direction;
    }

    public virtual void SetLocalPos(UnityEngine.Vector3 _localPos)
    {
        m_transform.localPosition = _localPos;
    }

    public virtual UnityEngine.Vector3 GetLocalPos()
    {
        return m_transform.localPosition;
    }

    public virtual void SetID(uint _id, bool defaultID = false)
    {
        // defaultID is ignored here; the id is always stored.
        m_id = _id;
    }

    public uint GetID()
    {
        return m_id;
    }

    public virtual bool IsIntersect(Vector2 _touchPos)
    {
        return false;
    }

    public virtual bool IsIntersectChefMode(Vector2 _touchPos)
    {
        return false;
    }

    public void SetUniqueID(ulong _uniqueID)
    {
        m_uniqueID = _uniqueID;
    }

    public ulong GetUniqueID()
    {
        return m_uniqueID;
    }

    public void SetDisposed(bool disposed)
    {
        m_Disposed = disposed;
    }

    public bool GetDisposed()
    {
        return m_Disposed;
    }

    protected ObjectState m_state = ObjectState.Stop;

    public virtual void SetState(ObjectState _state, bool _loop)
    {
        // _loop is ignored here; only the state is stored, replacing the initial Stop.
        m_state = _state;
    }

    public ObjectState GetState()
    {
        return m_state;
    }

    public virtual void ChangeTransparent()
    {
        return;
    }

    public virtual void RestoreTransparent()
    {
        return;
    }

  
}
