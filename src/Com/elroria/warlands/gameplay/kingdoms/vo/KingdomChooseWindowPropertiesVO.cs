using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.kingdoms.vo
{
	/// <summary>
	/// Opening properties of the kingdom choose dialog: which kingdoms it offers, less the ones to
	/// leave out.
	/// </summary>
	public class KingdomChooseWindowPropertiesVO : IScreenPropertiesVO
	{
		public KingdomChooseDialogType KingdomChooseDialogType { get; set; }
		public List<KingdomType> EntryToIgnore { get; set; }
	}
}
