namespace com.elroria.warlands.tracking
{
	/// <summary>
	/// The tracking back end that TrackingModelInitSignal hands to the tracking model. This build
	/// has no tracking SDK, so nothing implements it.
	/// </summary>
	public interface ITrackingService
	{
	}
}
