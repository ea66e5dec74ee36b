/*
 * Shared ending of a unit level upgrade for the finish and skip replies: each subclass checks its
 * reply and calls EndUpgrade, which swaps the level ids on the own player, empties the upgrade
 * queue in the production model, resets the progress entry and notifies the views.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// An upgrade that ended (finished in time or skipped): the player has the new level instead
	/// of the old one, and the upgrade queue of the military type is empty again.
	/// </summary>
	public abstract class AMilitaryUpgradeEndedNetworkResponseCommand<T> : AGameServerMessageCommand<T> where T : class, IProtoBuf, new()
	{
		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { private get; set; }

		[Inject]
		public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

		[Inject]
		public MilitaryUpgradeQueueUpdatedSignal MilitaryUpgradeQueueUpdatedSignal { private get; set; }

		[Inject]
		public MilitaryUpgradeItemUpdatedSignal MilitaryUpgradeItemUpdatedSignal { private get; set; }

		protected void EndUpgrade(DataMilitaryProductionTypeNetwork type, int oldLevelId, int newLevelId)
		{
			MilitaryType militaryType = MilitaryTypeProvider.GetMilitaryType(type);
			// With no own player or no level list for the type, the level swap is skipped, but the
			// queue, progress and signals below are still updated.
			if (GameEntityModel.OwnPlayer != null && GameEntityModel.OwnPlayer.GetUnitLevels(militaryType) != null)
			{
				GameEntityModel.OwnPlayer.RemoveUnitLevelId(militaryType, oldLevelId);
				GameEntityModel.OwnPlayer.AddUnitLevelId(militaryType, newLevelId);
			}
			MilitaryProductionModel.RemoveUpgradeItemVO(militaryType);
			// Sets a time delta of 0 on the type's tracking entry in Limbo, where the start reply
			// passed the slot's finish delta; tools and soldiers have separate entries.
			UpdateProgressEntrySignal.Dispatch(0, militaryType == MilitaryType.Tool ? ProgressTrackingType.UpgradeTool : ProgressTrackingType.UpgradeSoldier, KingdomType.Limbo);
			MilitaryUpgradeQueueUpdatedSignal.Dispatch(militaryType);
			MilitaryUpgradeItemUpdatedSignal.Dispatch(militaryType);
		}
	}
}
