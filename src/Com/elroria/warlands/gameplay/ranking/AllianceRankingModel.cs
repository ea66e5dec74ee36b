namespace com.elroria.warlands.gameplay.ranking
{
	/// <summary>
	/// Keeps the alliance ranking tables and the own alliance's entry.
	/// </summary>
	public class AllianceRankingModel : ARankingModel
	{

		public RankingEntryVO PlayerAllianceRankingEntry { get; set; }
		/// <summary>
		/// Initializes a new instance of the <see cref="com.elroria.warlands.gameplay.ranking.AllianceRankingModel"/> class.
		/// </summary>
		public AllianceRankingModel()
		{

		}
	}
}
