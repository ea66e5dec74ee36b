using System;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
	/// <summary>
	/// Cache of MemoryStreams to lower GC pressure
	/// </summary>
	public interface MemoryStreamStack : IDisposable
	{
		/// <summary>
		/// Pop a MemoryStream from the cache or create a new if the cache is empty.
		/// </summary>
		MemoryStream Pop();

		/// <summary>
		/// Push a MemoryStream to the cache for reuse. The position property will be set to 0.
		/// </summary>
		void Push(MemoryStream stream);
	}
}
