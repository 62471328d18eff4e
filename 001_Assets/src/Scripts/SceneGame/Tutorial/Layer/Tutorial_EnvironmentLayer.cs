/*
 * Wraps a single environment object whose id can be set, read, and shown or hidden; Clear resets
 * the id to 0.
 */
using System;
using UnityEngine;
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Tutorial_EnvironmentLayer : BaseLayer
	{
		public BaseObject EnvironmentObject;

		#region BaseMode Property
		#endregion
		
		#region BaseController Property
		#endregion
		
		#region BaseLayer Method
		public override void Awake()
		{
			base.Awake();

			m_layerType	= LayerType.Image;
		}
		
		public override void Clear()
		{
			base.Clear();

			SetEnvironmentID( 0 );
		}
		#endregion
		
		#region Tutorial_EnvironmentLayer Method
		/// <summary>
		/// Unlike the deco setters, this one always sets the extension type to Environment, even
		/// for id 0; an unchanged id is skipped.
		/// </summary>
		public void SetEnvironmentID( uint _id )
		{
			if( !GetEnvironmentID().Equals( _id ) )
			{
				( EnvironmentObject as SpineObject ).SetExtensionType( ObjectExtensionType.Environment );
				
				EnvironmentObject.SetID( _id );
			}
		}
		
		public uint GetEnvironmentID()
		{
			return EnvironmentObject.GetID();
		}

		public void SetVisible( bool visible )
		{
			EnvironmentObject.gameObject.SetActive( visible );
		}
		#endregion
	}
}
