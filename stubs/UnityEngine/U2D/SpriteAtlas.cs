// Stand-in for Unity's UnityEngine.U2D.SpriteAtlas: the client imports the namespace; an atlas holds no art here.
namespace UnityEngine.U2D
{
	public class SpriteAtlas : Object
	{
	}
}
