/*
 * Carries the kingdom into the resource trader dialog; the constructor sets it and it can be
 * reassigned later.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
	using gameEntity.entities.area.enums;
    using uiSystem;

    public class ResourceTraderDialogScreenProperties : IScreenPropertiesVO
    {
		#region Public properties

		public KingdomType KingdomType { get; set; }

		#endregion

		#region Constructors

		public ResourceTraderDialogScreenProperties(KingdomType kingdomType)
		{
			this.KingdomType = kingdomType;
		}

		#endregion
	}
}
