/*
 * Plain serializable data holding a SkeletonGraphic and a RepeatCount.
 */
using UnityEngine;

[System.Serializable]
public class SpineUIGacha
{
	public SkeletonGraphic m_graphic;
	public int RepeatCount;
}
