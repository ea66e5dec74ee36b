/*
 * Dialog properties. When they are passed, the mediator opens the detail layout confirming
 * purchase of PackageToBuy for KingdomType.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.attackWarning.vo
{
	public class ShieldOfPeaceDialogPropertiesVO: IScreenPropertiesVO
	{
		public EventPackageXmlNodeVO PackageToBuy { get; set; }
		public KingdomType KingdomType { get; set; }
	}
}
