/*
 * Asset variation kinds; None is zero, so it is the default value.
 */
namespace com.elroria.warlands.assetprovider {
	public enum VariationType {
		None = 0,
		Normal = 1,
		Event = 2,
		Mixed = 3
	}
}
