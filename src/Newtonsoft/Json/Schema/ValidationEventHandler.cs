using Newtonsoft.Json.Linq;

namespace Newtonsoft.Json.Schema
{
	/// <summary>
	/// Represents the callback method that will handle JSON schema validation events.
	/// </summary>
	public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);
}
