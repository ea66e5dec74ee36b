/*
 * Holds string fragments compared against balancing property names; the tile info dialog checks a
 * property name with Contains for attack, defenseDamage and sight to classify terrain buffs.
 */
namespace Assets.Source.com.elroria.warlands.gameplay.tileInfo.consts
{
	public class TileInfoConstants
	{
		public const string ItemXMLInfantryScopeName = "infantry";
		public const string ItemXMLAttackModifierPropertyName = "attack";
		public const string ItemXMLCavalryScopeName = "cavalry";
		public const string ItemXMLRangeScopeName = "range";
		public const string ItemXMLDefenseScopeName = "defense";
		public const string ItemXMLSightPropertyName = "sight";
		public const string ItemXMLDefensePropertyName = "defenseDamage";
		public const string ItemXMLHealthPropertyName = "health";
	}
}
