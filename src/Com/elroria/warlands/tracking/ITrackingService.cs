using Thrift.Protocol;

namespace com.elroria.warlands.tracking
{
	/// <summary>
	/// The tracking back end that the tracking model keeps and the tracking commands hand their
	/// records to.
	/// </summary>
	public interface ITrackingService
	{
		/// <summary> Sends one tracking record (a Thrift record of the tracking classes). </summary>
		void Track(TBase record);
	}
}
