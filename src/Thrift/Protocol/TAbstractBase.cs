/*
 * Object that can write itself to a given Thrift protocol.
 */
namespace Thrift.Protocol
{
	public interface TAbstractBase
	{
		void Write(TProtocol tProtocol);
	}
}
