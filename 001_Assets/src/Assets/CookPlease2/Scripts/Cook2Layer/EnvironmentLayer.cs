using UnityEngine;
using Cook2;

public class EnvironmentLayer : BaseLayer
{
	#region Variables
	/// <summary>
	///배경 오브젝트.
	/// </summary>
	public BaseObject	EnvironmentObject;
	#endregion

	public override void Awake()
	{
		base.Awake();
		m_layerType = LayerType.Image;
	}

	public override void Clear()
	{
		base.Clear();
		SetEnvironmentID( 0 );
	}
	
	/// <summary>
	/// 배경 ID 설정
	/// </summary>
	/// <param name="_id">_id</param>
	public void SetEnvironmentID( uint _id )
	{
		// The extension type is set to Environment even for ID 0, which Clear passes. The other
		// layers switch to None for 0.
		if( !GetEnvironmentID().Equals(_id))
		{
			(EnvironmentObject as SpineObject).SetExtensionType(ObjectExtensionType.Environment);
			EnvironmentObject.SetID( _id );
		}
	}
	
	/// <summary>
	/// 배경 ID 얻기.
	/// </summary>
	/// <returns>배경 ID</returns>
	public uint GetEnvironmentID()
	{
		return EnvironmentObject.GetID();
	}

	public void SetVisible(bool visible)
	{
		EnvironmentObject.gameObject.SetActive(visible);
	}
}
