// Stand-in for Unity's UnityEngine.UI.SpriteState: the sprites a Selectable swaps to.
using System;

namespace UnityEngine.UI
{
	[Serializable]
	public struct SpriteState
	{
		[SerializeField]
		private Sprite m_HighlightedSprite;

		[SerializeField]
		private Sprite m_PressedSprite;

		[SerializeField]
		private Sprite m_DisabledSprite;

		public Sprite highlightedSprite
		{
			get { return m_HighlightedSprite; }
			set { m_HighlightedSprite = value; }
		}

		public Sprite pressedSprite
		{
			get { return m_PressedSprite; }
			set { m_PressedSprite = value; }
		}

		public Sprite disabledSprite
		{
			get { return m_DisabledSprite; }
			set { m_DisabledSprite = value; }
		}
	}
}
