// Stand-in for Unity's UnityEngine.Camera: settings and the screen/world/viewport conversions of an orthographic or perspective camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public sealed class Camera : Behaviour
	{
		static readonly List<Camera> s_All = new List<Camera>();
		Camera() { s_All.Add(this); }

		public static Camera main
		{
			get
			{
				s_All.RemoveAll(c => IsNull(c));
				Camera first = null;
				foreach (Camera c in s_All)
				{
					if (!c.isActiveAndEnabled) continue;
					if (c.gameObject.CompareTag("MainCamera")) return c;
					if (first == null) first = c;
				}
				return first;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { s_All.RemoveAll(c => IsNull(c)); return s_All.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
		public static int allCamerasCount { get { return allCameras.Length; } }

		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public RenderTexture targetTexture { get; set; }
		public bool allowHDR { get; set; }
		public bool allowMSAA { get; set; }
		public bool useOcclusionCulling { get; set; }
		public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } set { } }
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } set { } }
		public float scaledPixelWidth { get { return pixelWidth; } }
		public float scaledPixelHeight { get { return pixelHeight; } }

		// View space: camera local space; orthographic projection maps +-orthographicSize to the screen height.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformPoint(position);
			if (orthographic)
			{
				float h = orthographicSize, w = h * aspect;
				return new Vector3((local.x / w + 1f) * 0.5f, (local.y / h + 1f) * 0.5f, local.z);
			}
			float z = local.z == 0f ? 1e-5f : local.z;
			float th = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3((local.x / (z * th * aspect) + 1f) * 0.5f, (local.y / (z * th) + 1f) * 0.5f, local.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 local;
			if (orthographic)
			{
				float h = orthographicSize, w = h * aspect;
				local = new Vector3((position.x * 2f - 1f) * w, (position.y * 2f - 1f) * h, position.z);
			}
			else
			{
				float th = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				local = new Vector3((position.x * 2f - 1f) * position.z * th * aspect, (position.y * 2f - 1f) * position.z * th, position.z);
			}
			return transform.TransformPoint(local);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
		public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
		public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.width == 0 ? 0 : (p.x - r.x) / r.width, r.height == 0 ? 0 : (p.y - r.y) / r.height, p.z); }
		public Ray ScreenPointToRay(Vector3 pos)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(pos.x, pos.y, nearClipPlane));
			Vector3 dir = orthographic ? transform.forward : (near - transform.position).normalized;
			return new Ray(near, dir);
		}
		public Ray ViewportPointToRay(Vector3 pos) { return ScreenPointToRay(ViewportToScreenPoint(pos)); }
		public void Render() { }
		public void ResetAspect() { }
	}

	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;
		public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
		public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
		public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
		public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
	}
}
