/*
 * Shows a sprite for an object ID and keeps one linked object placed at a fixed offset from it.
 * SetID loads the image from the object table or, failing that, the recipe table, then clears the
 * link. Each position change moves the linked object too, and transparency changes pass on to a
 * linked SpineObject.
 */
using UnityEngine;

[RequireComponent( typeof( SpriteRenderer ) )]
public class ImageObject : BaseObject
{
    private SpriteRenderer spriteRenderer;

    private BaseObject m_linkedObject;

    public ImageObject()
	{
	}

    /// <summary>
    /// Fetches the component on first use and caches it in the field; RequireComponent keeps it on
    /// the object.
    /// </summary>
    protected SpriteRenderer m_spriteRenderer
    {
        get
        {
            if (null == spriteRenderer)
            {
                spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
            }
            return spriteRenderer;
        }
    }

    public override void Awake()
	{
		base.Awake();
        m_linkedObject = null;
	}

	public override void SetID (uint _id, bool defaultID = false)
	{
		base.SetID (_id, false);

        if (_id > 0)
        {
            updateImageResource();
        }

		// Clearing the link on every ID change stops a new ID from keeping the previous linked
		// object.
		SetLinkedObject (null);
	}

	public override void SetLocalPos(Vector3 _localPos)
	{
		base.SetLocalPos(_localPos);
		if( m_linkedObject != null )
		{
			Vector3 pos = GetLocalPos();
			// Example: a position of (10, 100, 0) puts the linked object at (10, 60, -0.0005).
			pos.z += -0.0005f;
			pos.y -= 40.0f;
			m_linkedObject.SetLocalPos( pos );
		}
	}

	public BaseObject GetLinkedObject()
	{
		return m_linkedObject;
	}

	public void SetLinkedObject( BaseObject _object)
	{
		m_linkedObject = _object;
		// Re-applying the current position moves a newly linked object to its offset place at
		// once.
		SetLocalPos(GetLocalPos());
	}

	private void updateImageResource()
    {
        ObjectInfo objectInfo = Single.Table.GetObjectInfo(m_id);
        RecipeData recipeData = Single.Table.GetRecipeData((int)m_id);
        string path = string.Empty;
        // If the object entry's ID does not match, the ID is treated as a recipe ID.
        if (objectInfo.ID.Equals(m_id))
        {
            path = objectInfo.ResourcePathByObject;
        }
        else
        {
            path = recipeData.resourcePath;
        }

        // An empty path or a missing sprite leaves the current sprite and color unchanged.
        if (path != string.Empty)
        {
            Sprite imageResource = Single.Resource.GetSprite(path);
            if (null != imageResource)
            {
                if (null != m_spriteRenderer.sprite)
                {
                    m_spriteRenderer.sprite = null;
                }
                m_spriteRenderer.sprite = imageResource;
                m_spriteRenderer.color = new Color(1, 1, 1, 1);
            }
        }
    }

    public void ClearSkeletonData()
    {
        m_spriteRenderer.sprite = null;
    }

	public void RemoveSkeletonAsset()
	{
        if (null != m_spriteRenderer)
        {
            m_spriteRenderer.sprite = null;
        }
	}

	public override void ChangeTransparent()
	{
		if( m_spriteRenderer != null )
		{
			m_spriteRenderer.color = new Color(1, 1, 1, 0.5f);

			BaseObject linkedObject = GetLinkedObject();
			if( linkedObject != null && linkedObject is SpineObject )
				( linkedObject as SpineObject ).ChangeTransparent();
		}
	}

	public override void RestoreTransparent()
	{
		if( m_spriteRenderer != null )
		{
			m_spriteRenderer.color = new Color(1, 1, 1, 1);

			BaseObject linkedObject = GetLinkedObject();
			if( linkedObject != null && linkedObject is SpineObject )
				( linkedObject as SpineObject ).RestoreTransparent();
		}
	}
}
