using ProtoBuf.Meta;
using ProtoBuf;
using GameProtocol;

public sealed partial class GameProtocolModel : TypeModel {
    public GameProtocolModel() {
    }
}
