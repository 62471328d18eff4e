// Stand-in for Unity's UnityEngine.UI.Outline: a Shadow on four sides; nothing is drawn.
namespace UnityEngine.UI
{
	public class Outline : Shadow
	{
	}
}
