// Stand-in for Unity's UnityEngine.Canvas and CanvasGroup: hold their settings; a root canvas is screen-sized.
using System;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
	public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour
	{
		public delegate void WillRenderCanvases();
		public static event WillRenderCanvases willRenderCanvases;
		internal static void RaiseWillRender()
		{
			if (willRenderCanvases == null) return;
			try { willRenderCanvases(); } catch (System.Exception e) { Debug.LogException(e); }
		}

		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public float planeDistance { get; set; } = 100f;
		public float scaleFactor { get; set; } = 1f;
		public float referencePixelsPerUnit { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public bool pixelPerfect { get; set; }
		public bool overridePixelPerfect { get; set; }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int renderOrder { get { return sortingOrder; } }
		public int targetDisplay { get; set; }
		public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
		public bool isRootCanvas { get { Transform p = transform.parent; return p == null || p.GetComponentInParent<Canvas>() == null; } }
		public Canvas rootCanvas
		{
			get
			{
				Canvas r = this;
				for (Transform t = transform.parent; t != null; t = t.parent)
				{
					Canvas c = t.GetComponent<Canvas>();
					if (c != null) r = c;
				}
				return r;
			}
		}
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		public static void ForceUpdateCanvases() { }
		public static Material GetDefaultCanvasMaterial() { return new Material { name = "Default UI Material" }; }
		public static Material GetETC1SupportedCanvasMaterial() { return new Material { name = "ETC1 UI Material" }; }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
	}

	public sealed class CanvasRenderer : Component
	{
		Color m_Color = Color.white;
		float m_Alpha = 1f;
		public bool cull { get; set; }
		public bool cullTransparentMesh { get; set; }
		public int absoluteDepth { get { return 0; } }
		public bool hasMoved { get { return false; } }
		public int materialCount { get; set; }
		public void SetColor(Color color) { m_Color = color; }
		public Color GetColor() { return m_Color; }
		public void SetAlpha(float alpha) { m_Alpha = alpha; }
		public float GetAlpha() { return m_Alpha; }
		public float GetInheritedAlpha() { return m_Alpha; }
		public void SetMaterial(Material material, int index) { }
		public void SetMaterial(Material material, Texture texture) { }
		public Material GetMaterial() { return null; }
		public Material GetMaterial(int index) { return null; }
		public void SetTexture(Texture texture) { }
		public void SetMesh(Mesh mesh) { }
		public void Clear() { }
		public void EnableRectClipping(Rect rect) { }
		public void DisableRectClipping() { }
	}
}
