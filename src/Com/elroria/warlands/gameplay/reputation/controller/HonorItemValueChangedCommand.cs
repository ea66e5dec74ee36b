/*
 * Honor variant of the reputation-drop check. It reads the current level from the player's
 * HonorLevelId in the balancing data and turns the previous value into a level through the honor
 * provider. When the level has dropped, it shows a toast with the honor level-lost text and honor
 * icon.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.reputation.controller
{
	public class HonorItemValueChangedCommand : ReputationItemValueChangedCommand
	{
		[Inject]
		public HonorLevelItemVOProvider HonorLevelItemVOProvider { get; set; }

		protected override int GetCurrentLevel()
		{
			return BalancingXmlModel.GetItemVO<ReputationLevelItemsXmlNodeVO>(GameEntityModel.OwnPlayer.PlayerData.HonorLevelId).Level;
		}

		public override void InitializeTextsAndIcon()
		{
			titleTextId = "reputation_honorLevelLost_desc";
			toastIconType = ToastIconType.Honor;
		}

		public override IReputationLevelItemVOProvider ReputationLevelItemVOProvider
		{
			get
			{
				return HonorLevelItemVOProvider;
			}
		}
	}
}
