/*
 * Holds the sky object and a cloud layer beneath it. The cloud layer starts hidden in Awake and is
 * shown only through SetSkyUnderVisible. SetSkyID skips SetID when the ID is unchanged, and Clear
 * puts the sky ID back to 0.
 */
using UnityEngine;
using Cook2;

public class SkyLayer : BaseLayer
{
	public BaseObject SkyObject;

	public GameObject m_SkyUnder;

	public override void Awake()
	{
		base.Awake();

		m_layerType = LayerType.Image;

		// 하늘 밑구름 비활성
		m_SkyUnder.SetActive(false);
	}

	public override void Clear()
	{
		base.Clear();
		SetSkyID(0);
	}

	public void SetSkyID(uint _id)
	{
		if (GetSkyID().Equals(_id))
		{
			return;
		}

		SkyObject.SetID(_id, false);
	}

	public uint GetSkyID()
	{
		return SkyObject.GetID();
	}

	public void SetSkyUnderVisible(bool visible)
	{
		m_SkyUnder.SetActive(visible);
	}
}
