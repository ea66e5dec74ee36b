using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.restriction
{
	/// <summary>
	/// Answers whether a feature is closed. Run-time restrictions count: each caller that closes a
	/// feature must lift it again before it opens (RemoveAllRestrictions lifts all at once). Every
	/// change of a feature's state is announced through RestrictionChangedSignal.
	/// </summary>
	public class FeatureRestrictionProvider
	{
		[Inject]
		public FeatureRestrictionModel Model { private get; set; }

		[Inject]
		public RestrictionChangedSignal RestrictionChangedSignal { private get; set; }

		public bool IsFeatureRestricted(RestrictableFeature feature)
		{
			return feature != RestrictableFeature.None && Model.GetCustomRestrictionCount(feature) > 0;
		}

		/// <summary>
		/// Run-time restrictions hold in every kingdom alike.
		/// </summary>
		public bool IsFeatureRestricted(RestrictableFeature feature, KingdomType kingdomType)
		{
			return IsFeatureRestricted(feature);
		}

		public bool IsFeatureAvailable(RestrictableFeature feature)
		{
			return !IsFeatureRestricted(feature);
		}

		/// <summary>
		/// The configured conditions of the feature; a feature without configuration has none.
		/// </summary>
		public FeatureRestrictionVO GetFeatureRestriction(RestrictableFeature feature)
		{
			return new FeatureRestrictionVO(feature, 0, 0, string.Empty);
		}

		/// <summary>
		/// Adds one restriction on the feature, or lifts one; lifting more than were set does nothing.
		/// </summary>
		public void SetCustomRestriction(RestrictableFeature feature, bool isRestricted)
		{
			int count = Model.GetCustomRestrictionCount(feature);
			SetCount(feature, isRestricted ? count + 1 : System.Math.Max(0, count - 1));
		}

		public void RemoveAllRestrictions(RestrictableFeature feature)
		{
			SetCount(feature, 0);
		}

		private void SetCount(RestrictableFeature feature, int count)
		{
			bool wasRestricted = IsFeatureRestricted(feature);
			Model.SetCustomRestrictionCount(feature, count);
			if (wasRestricted != IsFeatureRestricted(feature))
			{
				RestrictionChangedSignal.Dispatch(feature);
			}
		}
	}
}
