namespace com.elroria.warlands.deviceInfo
{
	/// <summary>
	/// The texture size variations by the index that DeviceInfoModel.TextureSizeVariationIndex
	/// gives (the order of QualityVarianceType: sd, hd).
	/// </summary>
	public enum AssetVariation
	{
		SD,
		HD
	}
}
