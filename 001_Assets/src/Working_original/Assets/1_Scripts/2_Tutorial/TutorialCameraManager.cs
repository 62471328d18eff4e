/*
 * Tutorial singleton whose initialize and finalize hooks are both empty, so it holds no state.
 */
using UnityEngine;

namespace Cook2.Tutorial {
	public class TutorialCameraManager : CKSingleton<TutorialCameraManager>
	{	
		public override void OnInitialize()
		{
			
		}
		
		public override void OnFinalize()
		{
			
		}
	}
}
