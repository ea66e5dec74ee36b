/*
 * Origins of the network configuration; None is zero, the default value.
 */
namespace com.elroria.warlands.gameServer.model
{
	public enum NetworkConfigurationOrigin
	{
		None,
		WorldAssignmentRequestedFromWebService,
		ZoneInfoFromWebService,
		NetworkXml,
	}
}
