using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.military.config
{
    /// <summary>
    /// Wires the military part: the production model (queues and upgrades of every kingdom) and
    /// the regiment filter, shared by the dialogs, the HUD and the ring menu, and the signals
    /// that report recruiting, healing and upgrades.
    /// </summary>
    public class MilitaryConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<MilitaryProductionModel>(injectionBinder);
            BindSingleton<MilitaryItemNavigatorModel>(injectionBinder);
            BindSingleton<MilitaryTypeProvider>(injectionBinder);
            BindSingleton<RegimentTextIdProvider>(injectionBinder);

            BindSingleton<CancelMilitaryRecruitingSignal>(injectionBinder);
            BindSingleton<DoubleMilitaryRecruitingItemSignal>(injectionBinder);
            BindSingleton<FilterMilitaryItemsSignal>(injectionBinder);
            BindSingleton<HandleMilitaryItemListElementClickSignal>(injectionBinder);
            BindSingleton<HandleQueuedMilitarySlotClickSignal>(injectionBinder);
            BindSingleton<HospitalItemVOsCreatedSignal>(injectionBinder);
            BindSingleton<MilitaryItemAmountUpdatedSignal>(injectionBinder);
            BindSingleton<MilitaryRecruitingItemVOsCreatedSignal>(injectionBinder);
            BindSingleton<MilitaryRecruitingProgressBarUpdatedSignal>(injectionBinder);
            BindSingleton<MilitaryRecruitingQueueUpdatedSignal>(injectionBinder);
            BindSingleton<MilitaryRecruitmentFinishedSignal>(injectionBinder);
            BindSingleton<MilitaryUpgradeItemUpdatedSignal>(injectionBinder);
            BindSingleton<MilitaryUpgradeQueueUpdatedSignal>(injectionBinder);
            BindSingleton<OpenPreselectedMilitaryDialogSignal>(injectionBinder);
            BindSingleton<RecruitMilitaryItemSignal>(injectionBinder);
            BindSingleton<RemoveAllMilitaryItemsSignal>(injectionBinder);
            BindSingleton<RemoveFinishedUpgradeSlotSignal>(injectionBinder);
            BindSingleton<RemoveMilitaryItemSignal>(injectionBinder);
            BindSingleton<ResetMilitaryFiltersSignal>(injectionBinder);
            BindSingleton<SetHospitalIndicatorCapacitySignal>(injectionBinder);
            BindSingleton<SetupMilitaryModelSignal>(injectionBinder);
            BindSingleton<ShowDoubleAnimationSignal>(injectionBinder);
            BindSingleton<ShowUpgradeToastSignal>(injectionBinder);
            BindSingleton<SkipAllRecruitingSignal>(injectionBinder);
            BindSingleton<SkipRecruitingSignal>(injectionBinder);
            BindSingleton<TrashRecruitingItemSignal>(injectionBinder);
            BindSingleton<UnlockMilitarySlotSignal>(injectionBinder);
            BindSingleton<UpdateAllMilitaryItemsSignal>(injectionBinder);
            BindSingleton<UpdateHealAllButtonSignal>(injectionBinder);
            BindSingleton<UpdateHospitalCapacityIndicatorSignal>(injectionBinder);
            BindSingleton<UpgradeMilitaryItemSignal>(injectionBinder);
            BindSingleton<UpgradeMilitaryItemVOsCreatedSignal>(injectionBinder);
        }
    }
}
