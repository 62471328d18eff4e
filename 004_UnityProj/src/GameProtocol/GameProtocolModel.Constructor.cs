/*
 * Gives the protobuf-net TypeModel subclass GameProtocolModel a public, empty parameterless
 * constructor.
 */
using ProtoBuf.Meta;
using ProtoBuf;
using GameProtocol;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {
    public GameProtocolModel() {
    }
}
