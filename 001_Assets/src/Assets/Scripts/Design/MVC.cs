/*
 * Declares an observer contract whose single callback passes no data.
 */
namespace Cook2.MVC
{
	public interface IObserver
	{
		/// <summary>
		/// Implementers must fetch any changed state themselves.
		/// </summary>
		void Notify();
	}
}
