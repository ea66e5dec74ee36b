namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// The live layout; the test file server differs only in its CDN subdomain, which comes from
	/// the environment data.
	/// </summary>
	public class QaTestPathPatterns : LivePathPatterns
	{
	}
}
