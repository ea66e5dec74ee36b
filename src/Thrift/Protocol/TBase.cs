/*
 * Adds reading from a protocol to the writable Thrift base.
 */
namespace Thrift.Protocol
{
	public interface TBase : TAbstractBase
	{
		void Read(TProtocol tProtocol);
	}
}
