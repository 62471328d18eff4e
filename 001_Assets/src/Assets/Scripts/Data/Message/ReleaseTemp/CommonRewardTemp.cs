/*
 * Declares a receive-mode enum numbered None=0, One=1, All=2.
 */
namespace Cook2.CommonReward
{
	public enum RECIEVE_TYPE
	{
		/// <summary>
		/// Being zero, None is what an unassigned field of this type holds.
		/// </summary>
		None = 0,
		One,
		All,
	}
}
