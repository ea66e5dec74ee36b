/*
 * Holds the dialog properties: the battle to show and one hero id.
 */
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.battles
{
	public class BattlePreparationDialogVO : ABattleDialogPropertiesVO
	{
		public int BattleID
		{
			get; set;
		}
		
		public int HeroId
		{
			get; set;
		}
	}
}
