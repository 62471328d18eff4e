/*
 * Base UI element that tracks enable and visible flags. Changing visibility also activates or
 * deactivates the GameObject. The hit test reports no intersection unless a derived class
 * overrides it.
 */
using UnityEngine;

public class BaseUIObject : DispatcherObject, IUIObject
{
	bool m_isEnable;
	bool m_isVisible;

	public BaseUIObject()
	{
	}

	public override void Awake()
	{
		base.Awake();

		m_isEnable	= true;
		m_isVisible	= true;
	}

	public virtual void SetEnable( bool _enable )
	{
		if ( m_isEnable != _enable ) {
			m_isEnable = _enable;
		}
	}

	public bool IsEnable()
	{
		return m_isEnable;
	}

	public virtual void SetVisible( bool _visible )
	{
		if ( m_isVisible != _visible ) {
			m_isVisible = _visible;

			// This runs only on an actual change, so repeated calls skip SetActive.
			gameObject.SetActive( _visible );
		}
	}

	public bool IsVisible()
	{
		return m_isVisible;
	}

	public virtual bool IsIntersect( Vector2 _touchPosByCanvas )
	{
		bool	bIntersect = false;
		return bIntersect;
	}

}
