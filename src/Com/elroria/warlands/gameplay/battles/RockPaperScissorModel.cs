using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// The rock-paper-scissors rules of the regiments from the balancing data: infantry beats
	/// range, cavalry beats infantry, range beats cavalry, each with its bonus effect.
	/// </summary>
	public class RockPaperScissorModel
	{
		public const int RegimentTypeInfantry = 115100000;
		public const int RegimentTypeRange = 115100001;
		public const int RegimentTypeCavalry = 115100002;

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		/// <summary>
		/// The regiment's entry: whom it is strong against and by how much. A regiment without
		/// balancing data gets an entry with no bonus.
		/// </summary>
		public RockPaperScissorItemsXmlNodeVO RegimentTypeIsStrongAgainst(int regimentType)
		{
			RockPaperScissorItemsXmlNodeVO entry = BalancingXmlModel.GetItemVOs<RockPaperScissorItemsXmlNodeVO>().Find(item => item.RegimentTypeID == regimentType);
			return entry ?? new RockPaperScissorItemsXmlNodeVO();
		}
	}
}
