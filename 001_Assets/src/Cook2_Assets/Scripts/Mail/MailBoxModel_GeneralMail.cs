/*
 * Holds a general-mail packet as-is, with no lookups.
 */
using Cook2.MVC;
using GameProtocol;

public class GeneralMailModel : IModel
{
	public GeneralMailModel(NReceiveMail packet)
	{
		this.Packet = packet;
	}

	public NReceiveMail Packet { get; set; }
}
