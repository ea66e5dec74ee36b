using System;

namespace SilentOrbit.ProtocolBuffers
{
	/// <summary>
	/// These values are encoded into field tags and must match the protobuf wire format.
	/// </summary>
	public enum Wire
	{
		Varint = 0, //Int32, Int64, UInt32, UInt64, SInt32, SInt64, Bool, Enum
		Fixed64 = 1, //Fixed64, SFixed64, Double
		LengthDelimited = 2, //String, Embedded messages, Packed Repeated Fields
		Fixed32 = 5 //Fixed32, SFixed32, Float
	}
}
