using System.Collections.Generic;

namespace com.elroria.warlands.restriction
{
	/// <summary>
	/// The restrictions set at run time (tutorial steps, disconnects, scene changes): how many
	/// callers currently hold each feature closed.
	/// </summary>
	public class FeatureRestrictionModel
	{
		private readonly Dictionary<RestrictableFeature, int> customRestrictionCounts = new Dictionary<RestrictableFeature, int>();

		public int GetCustomRestrictionCount(RestrictableFeature feature)
		{
			int count;
			return customRestrictionCounts.TryGetValue(feature, out count) ? count : 0;
		}

		public void SetCustomRestrictionCount(RestrictableFeature feature, int count)
		{
			customRestrictionCounts[feature] = count;
		}
	}
}
