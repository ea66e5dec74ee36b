/*
 * Names the external files the loader handles; Unknown is zero, the default value.
 */
namespace com.elroria.warlands.fileLoading.enums
{
	public enum ExternalFileID
	{
		Unknown,
		GamesConfig,
		NetworkXml,
        CountryXml,
		MaintenanceConfig,
        ZoneCapacitiesConfig,
        AssetBundles,
	}
}
