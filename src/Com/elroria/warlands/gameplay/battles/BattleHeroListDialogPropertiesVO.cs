using System.Collections.Generic;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Opens the hero list of a battle: the heroes to show, which side they would join, whether
	/// they are picked as supporters of a running battle or only listed, the screen to go back to
	/// and, for an attack on a castle, the attack power it needs.
	/// </summary>
	public class BattleHeroListDialogPropertiesVO : IScreenPropertiesVO
	{
		public List<HeroVO> HeroesList { get; set; }

		public bool IsOffensiveBattle { get; set; }

		public bool IsSupport { get; set; }

		public bool IsListOnly { get; set; }

		public int BattleId { get; set; }

		public int RequiredAttackPower { get; set; }

		public ScreenIdentifier PreviousScreenIdentifier { get; set; }

		public int PreviousInstanceIdentifier { get; set; }
	}
}
