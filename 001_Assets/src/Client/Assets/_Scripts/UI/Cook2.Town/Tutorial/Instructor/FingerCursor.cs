/*
 * Shows an animated pointing finger, mirrored left or right, either parented under a UI transform
 * or placed over a world position, and hides it again in Stop, which returns it to the parent
 * registered through SetOriginalParent.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;

public class FingerCursor : DispatcherObject
{
	public enum DIRECTION
	{
		Left  = 0,
		Right = 1
	}

	public SkeletonGraphic SkeletonGraphic;

	private RectTransform m_RectTransform;
	private Vector2 LeftDirectionScale	= new Vector2(1.0f, 1.0f);
	/// <summary>
	/// A negative X scale mirrors the finger horizontally for DIRECTION.Right.
	/// </summary>
	private Vector2 RightDirectionScale	= new Vector2(-1.0f, 1.0f);

	public Vector2 CanvasSize;
	private Transform OriginalParent;

	private RectTransform RectTransform
	{
		get
		{
			if(null == m_RectTransform)
			{
				m_RectTransform = transform.GetComponent<RectTransform>();
			}
			
			return m_RectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();
	}

	public override void Start()
	{
		SkeletonGraphic.Initialize(true);
		
		SkeletonGraphic.AnimationState.SetAnimation(0, "fl_loop", true);

		// The finger starts hidden; only Play shows it.
		gameObject.SetActive(false);
	}	

	public void Play(Transform parent, DIRECTION direction)
	{
		transform.SetParent(parent);
		// Zeroing the local position puts the finger on the new parent's pivot.
		transform.localPosition = Vector3.zero;
		
		if(direction == DIRECTION.Left)
		{
			transform.localScale = LeftDirectionScale;
		}
		else
		{
			transform.localScale = RightDirectionScale;
		}
		
		// Making it the last sibling draws the finger over the parent's other children.
		transform.SetAsLastSibling();

		SkeletonGraphic.freeze = false;
		
		gameObject.SetActive(true);
	}

	public void Play(Vector3 position, DIRECTION direction)
	{
		if(direction == DIRECTION.Left)
		{
			transform.localScale = LeftDirectionScale;
		}
		else
		{
			transform.localScale = RightDirectionScale;
		}

		Vector2 ViewportPosition = Camera.main.WorldToViewportPoint(position);
		// Maps the viewport point to canvas units measured from the centre; for example,
		// CanvasSize (1280, 720) and viewport (0.75, 0.5) give (320, 0).
		Vector2 WorldPosition = new Vector2(((ViewportPosition.x * CanvasSize.x) - (CanvasSize.x * 0.5f)), ((ViewportPosition.y * CanvasSize.y) - (CanvasSize.y * 0.5f)));
		
		RectTransform.anchoredPosition = WorldPosition;
		
		SkeletonGraphic.freeze = false;
		
		gameObject.SetActive(true);
	}

	public void Stop()
	{
		SkeletonGraphic.freeze = true;
		
		gameObject.SetActive(false);
		
		// If no parent was registered, this reparents to null, which is the scene root.
		transform.SetParent(OriginalParent);
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}
	
	public void SetOriginalParent(Transform parent)
	{
		OriginalParent = parent;
	}
}
