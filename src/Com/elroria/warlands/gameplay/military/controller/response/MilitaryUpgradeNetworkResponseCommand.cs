/*
 * Records a started unit level upgrade. After the status and payload checks, the network type
 * gives the military type and the balancing data describes the level being upgraded. An
 * UpgradeItemVO then goes into the production model's upgrade queue, and the Limbo progress entry
 * gets the slot's finish delta. Finally the item is linked to that entry before the queue and item
 * signals go out.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// A started unit level upgrade: the upgrade queue of its military type holds the level until
	/// the upgrade ends. Upgrades belong to the player, not to a kingdom, so their progress is
	/// tracked in Limbo, which the production panel shows in every kingdom.
	/// </summary>
	public class MilitaryUpgradeNetworkResponseCommand : AGameServerMessageCommand<ResponseMilitaryUpgradeNetwork>
	{
		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

		[Inject]
		public MilitaryUpgradeQueueUpdatedSignal MilitaryUpgradeQueueUpdatedSignal { private get; set; }

		[Inject]
		public MilitaryUpgradeItemUpdatedSignal MilitaryUpgradeItemUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			// A failed status, no type or no upgrade slot leaves the queue untouched.
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Type == null || MessageObject.UpgradeSlot == null)
			{
				return;
			}
			MilitaryType militaryType = MilitaryTypeProvider.GetMilitaryType(MessageObject.Type);
			// Tools get UpgradeTool and every other type gets UpgradeSoldier; the ending command
			// picks the entry the same way.
			ProgressTrackingType trackingType = militaryType == MilitaryType.Tool ? ProgressTrackingType.UpgradeTool : ProgressTrackingType.UpgradeSoldier;
			IUnitLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<IUnitLevelItemXmlNodeVo>(MessageObject.LevelXmlId);
			// A level id missing from the balancing data still adds the item, with unit id 0,
			// level 0 and an empty name, instead of dropping the reply.
			ItemXmlNodeVO unit = level != null ? BalancingXmlModel.GetItemVO(level.UnitId) : null;
			var upgrade = new UpgradeItemVO
			{
				MilitaryType = militaryType,
				CurrentLevelId = MessageObject.LevelXmlId,
				CurrentUnitId = level != null ? level.UnitId : 0,
				CurrentLevel = level != null ? level.Level : 0,
				CurrentUnitName = unit != null ? unit.Name : string.Empty
			};
			MilitaryProductionModel.AddUpgradeItemVO(militaryType, upgrade);
			UpdateProgressEntrySignal.Dispatch(MessageObject.UpgradeSlot.FinishTimeDelta, trackingType, KingdomType.Limbo);
			// Read after the dispatch, so the reader is taken once the entry holds the new finish
			// delta.
			upgrade.ProgressTrackingReader = ProgressTrackingModel.GetProgress(trackingType, KingdomType.Limbo);
			// Both signals carry only the military type; listeners read the queue from the model.
			MilitaryUpgradeQueueUpdatedSignal.Dispatch(militaryType);
			MilitaryUpgradeItemUpdatedSignal.Dispatch(militaryType);
		}
	}
}
