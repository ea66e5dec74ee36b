/*
 * Converts a message to bytes and builds an object from bytes.
 */
namespace SilentOrbit.ProtocolBuffers
{
	public interface IProtoBuf
	{
		IProtoBuf ToObject(byte[] buffer);

		byte[] ToBytes();
	}
}
