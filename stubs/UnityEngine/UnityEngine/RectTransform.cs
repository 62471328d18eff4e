// Stand-in for Unity's UnityEngine.RectTransform: anchors, pivot, size and anchored position of a UI rectangle.
using System;

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }

		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
		Vector2 m_SizeDelta = new Vector2(100f, 100f);
		Vector2 m_AnchoredPosition;

		public delegate void ReapplyDrivenProperties(RectTransform driven);
		public static event ReapplyDrivenProperties reapplyDrivenProperties;

		Vector2 ParentSize { get { RectTransform p = m_Parent as RectTransform; return p == null ? Vector2.zero : p.rect.size; } }
		Vector2 AnchorReference
		{
			get
			{
				RectTransform p = m_Parent as RectTransform;
				if (p == null) return Vector2.zero;
				Rect pr = p.rect;
				Vector2 a = new Vector2(Mathf.LerpUnclamped(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x), Mathf.LerpUnclamped(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
				return pr.position + Vector2.Scale(pr.size, a);
			}
		}

		internal override Vector3 GetLocalPosition()
		{
			Vector2 r = AnchorReference + m_AnchoredPosition;
			return new Vector3(r.x, r.y, m_LocalPosition.z);
		}
		internal override void SetLocalPosition(Vector3 v)
		{
			m_AnchoredPosition = (Vector2)v - AnchorReference;
			m_LocalPosition.z = v.z;
		}

		public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
		public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
		public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
		public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; hasChanged = true; } }
		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_LocalPosition.z); }
			set { m_AnchoredPosition = value; m_LocalPosition.z = value.z; hasChanged = true; }
		}
		public Vector2 offsetMin
		{
			get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				m_SizeDelta -= offset;
				m_AnchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
			}
		}
		public Vector2 offsetMax
		{
			get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMax;
				m_SizeDelta += offset;
				m_AnchoredPosition += Vector2.Scale(offset, m_Pivot);
			}
		}
		public Rect rect
		{
			get
			{
				Vector2 size;
				Canvas canvas = m_Parent as RectTransform == null && m_GameObject != null ? m_GameObject.GetComponent<Canvas>() : null;
				if (canvas != null && canvas.renderMode != RenderMode.WorldSpace)
					size = new Vector2(Screen.width, Screen.height) / (canvas.scaleFactor <= 0f ? 1f : canvas.scaleFactor);  // a root screen canvas covers the screen
				else
					size = Vector2.Scale(ParentSize, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
				return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			int i = (int)axis;
			Vector2 sd = m_SizeDelta;
			sd[i] = size - ParentSize[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
			m_SizeDelta = sd;
		}
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			float anchorValue = end ? 1f : 0f;
			Vector2 amin = m_AnchorMin, amax = m_AnchorMax;
			amin[axis] = anchorValue; amax[axis] = anchorValue;
			m_AnchorMin = amin; m_AnchorMax = amax;
			Vector2 sd = m_SizeDelta; sd[axis] = size; m_SizeDelta = sd;
			Vector2 ap = m_AnchoredPosition;
			ap[axis] = end ? (-inset - size * (1f - m_Pivot[axis])) : (inset + size * m_Pivot[axis]);
			m_AnchoredPosition = ap;
		}
		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements."); return; }
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
		}
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			if (fourCornersArray == null || fourCornersArray.Length < 4) return;
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}
		public void ForceUpdateRectTransforms() { }
	}
}
