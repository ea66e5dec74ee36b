/*
 * Holds attack protection data for one kingdom: its type, the seconds left and the related castle.
 */
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.attackWarning.vo
{
	public class AttackProtectionVO
	{
		public KingdomType KingdomType {get;set;}
		public float RemainingSeconds {get;set;}
		public CastleVO Castle { get; set; }
	}
}
