using Cook2.MVC.Chain;
using GameProtocol.Api;
using GameProtocol;
using GameProtocol.GameData;



public enum RECIEVE_TYPE
{
    None,
    One,
    All,
}
