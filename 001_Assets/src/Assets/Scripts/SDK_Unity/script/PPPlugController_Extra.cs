using System;

namespace SelleDor.Unity
{
	/// <summary>
	/// PPPlugController for Android: the members its callers use that the Android piece lacks
	/// (server push publish, dashboard on its first tab)
	/// </summary>
	sealed partial class PPPlugController
	{
		public bool OpenDashboard()
		{
			return OpenDashboard(0);
		}

		private static void pushPublish(string[] memberIds, string message, PPEventHandler callback)
		{
			ppFacade.Call("pushPublish", registerCallback(callback), string.Join(",", memberIds ?? new string[0]), message);
		}
	}
}
