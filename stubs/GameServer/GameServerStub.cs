// Stand-in for the game server: an HttpListener on 127.0.0.1 that answers the client's protocol.
namespace GameServer
{
	public class GameServerStub
	{
	}
}
