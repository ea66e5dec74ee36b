/*
 * Protobuf message contracts for payment server calls. Every request has a settable Store, and the
 * responses expose only getters. VPP, OTL and PPL come as request/response pairs, and FTA has only
 * a request. The VPP request carries a receipt, the OTL response a transaction list, and the PPL
 * response package list JSON with an error code.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Core.Payment
{
	#region request responses

	public interface IFTARequest : IProtoBuf
	{
		string Store { get; set; }
		string TransactionId { get; set; }
	}

	public interface IVPPRequest : IProtoBuf
	{
		string Store { get; set; }
		string Receipt { get; set; }
	}

	public interface IVPPResponse : IProtoBuf
	{
		int ResponseCode { get; }

		string PHPResponse { get; }
	}

	public interface IOTLRequest : IProtoBuf
	{
		string Store { get; set; }
	}

	public interface IOTLResponse : IProtoBuf
	{
		List<string> Transactions { get; }
	}

	public interface IPPLRequest : IProtoBuf
	{
		string Store { get; set; }
		string PackageName { get; set; }
	}

	public interface IPPLResponse : IProtoBuf
	{
		int ErrorCode { get; }

		string PackageListJson { get; }
	}
	#endregion
}
