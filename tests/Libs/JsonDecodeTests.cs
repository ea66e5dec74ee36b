/*
 * Decodes JSON text with JSON.JsonDecode into Hashtable and ArrayList values, checking boxed
 * types, escapes, nulls and the success flag on malformed input.
 */
using System.Collections;
using Xunit;

namespace Tests.Libs
{
	public class JsonDecodeTests
	{
		[Fact]
		public void RegistrationResultDecodesToTheShapesTheAccountCommandReads()
		{
			// RegisterAccountResponseCommand reads PID as int?, NAME and EMAIL as string.
			Hashtable result = JSON.JsonDecode("{\"PID\": 4711, \"NAME\": \"Ann \\\"A\\\"\", \"EMAIL\": null, \"X\": [1.5, true, {}]}") as Hashtable;

			// The integer must come back boxed as int for the as int? cast to yield 4711.
			Assert.Equal(4711, result["PID"] as int?);
			Assert.Equal("Ann \"A\"", result["NAME"] as string);
			Assert.Null(result["EMAIL"]);
			Assert.Equal(1.5, ((ArrayList)result["X"])[0]);
			Assert.Equal(result["NAME"], ((Hashtable)JSON.JsonDecode(JSON.JsonEncode(result)))["NAME"]);
		}

		[Fact]
		public void MalformedMaintenanceFileReportsFailure()
		{
			bool success = true;

			// The trailing comma after the last pair makes decoding return null and clear the
			// flag.
			Assert.Null(JSON.JsonDecode("{\"12\": \"3600\",}", ref success));
			Assert.False(success);
		}
	}
}
