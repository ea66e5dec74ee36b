/*
 * Fear variant of the reputation-drop check. It reads the current level from the player's
 * FearLevelId in the balancing data and converts the previous value through the fear provider.
 * When the level has dropped, it shows a toast with the fear title and fear icon.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.reputation.controller
{
	public class FearItemValueChangedCommand : ReputationItemValueChangedCommand
	{
		[Inject]
		public FearLevelItemVOProvider FearLevelItemVOProvider { get; set; }

		protected override int GetCurrentLevel()
		{
			return BalancingXmlModel.GetItemVO<ReputationLevelItemsXmlNodeVO>(GameEntityModel.OwnPlayer.PlayerData.FearLevelId).Level;
		}

		public override void InitializeTextsAndIcon()
		{
			titleTextId = "toast_fear_title";
			toastIconType = ToastIconType.Fear;
		}

		public override IReputationLevelItemVOProvider ReputationLevelItemVOProvider
		{
			get
			{
				return FearLevelItemVOProvider;
			}
		}
	}
}
