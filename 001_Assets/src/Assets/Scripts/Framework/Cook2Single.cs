//==============================================
// comment : Single 을 Cook2 네임스페이스에서 부르는 이름 (Cook2.Single.X, Main.Single.X, 그리고 namespace Cook2.Town / Cook2.Tutorial 안에서
//           using System; 이 System.Single 을 먼저 찾는 파일들). 멤버는 모두 전역 Single 의 것이다.
//==============================================
namespace Cook2
{
	public abstract class Single : global::Single
	{
	}
}

namespace Cook2.Town
{
	public abstract class Single : global::Single
	{
	}
}

namespace Cook2.Tutorial
{
	public abstract class Single : global::Single
	{
	}
}

namespace Main
{
	public abstract class Single : global::Single
	{
	}
}
