// The host example: plays Unity's part (data root, frame step, scene builders) and starts the game.
namespace UnityHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			System.Console.WriteLine("UnityHost: nothing to start yet");
			return 0;
		}
	}
}
