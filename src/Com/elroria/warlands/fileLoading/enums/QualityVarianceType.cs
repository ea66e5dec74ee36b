/*
 * Two quality variants; sd is zero, the default value.
 */
namespace com.elroria.warlands.fileLoading.enums
{
	public enum QualityVarianceType
	{
		sd,
		hd,
	}
}
