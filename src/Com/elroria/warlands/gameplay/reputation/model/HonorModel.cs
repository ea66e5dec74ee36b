/*
 * Holds one honor ReputationLevelItemVO behind a plain read-write property; the config binds the
 * model as a singleton.
 */
using com.elroria.warlands.gameplay.reputation.vos;

namespace com.elroria.warlands.gameplay.reputation.model
{
	public class HonorModel
	{
		private ReputationLevelItemVO _honorLevelItemVO;
		public ReputationLevelItemVO honorLevelItemVO
		{
			get { return _honorLevelItemVO; }
			set 
			{ 
				_honorLevelItemVO = value;
			}
		}
	}
}
