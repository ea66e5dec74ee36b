/*
 * Holds the title and message that ShowNativeAndroidRateAppCommand passes to the Android review
 * prompt.
 */
namespace com.elroria.warlands.native.controller.commands.rateApp
{
	public class NativeRateAppVO
	{
		public NativeRateAppVO(string title, string message)
		{
			Title = title;
			Message = message;
		}
		public string Title { get; set; }
		public string Message { get; set; }
	}
}
