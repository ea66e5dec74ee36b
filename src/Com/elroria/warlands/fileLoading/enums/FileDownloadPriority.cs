/*
 * Priorities from Low 1 to High 3, so a higher value means a higher priority; zero, the default,
 * names no member.
 */
namespace com.elroria.warlands.fileLoading.enums
{
	public enum FileDownloadPriority
	{
		Low = 1,
		Medium = 2,
		High = 3,
	}
}
