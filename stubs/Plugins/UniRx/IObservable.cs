// Stands in for UniRx's IObservable<T> (the library's own name for a stream; it is System.IObservable<T>).
namespace UniRx
{
	public interface IObservable<out T> : System.IObservable<T>
	{
	}
}
