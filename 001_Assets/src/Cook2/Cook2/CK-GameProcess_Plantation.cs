/*
 * Declares a view that holds a plantation ID and a depth value.
 */
using UnityEngine;
using UniLinq;
using Cook2Network;

using Cook2.Town;
using Cook2.MVC;

namespace Cook2.Town
{
	public class PlantationParentView : IView
	{
		public uint _plantationId;
		public int _depth;
	}
}
