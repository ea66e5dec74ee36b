using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.heroXp.view.buyXP;
using com.elroria.warlands.gameplay.military.controller.commands;
using com.elroria.warlands.gameplay.military.controller.response;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.factories;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.view.infoDialog;
using com.elroria.warlands.gameplay.military.view.productionDialog;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.military.config
{
    /// <summary>
    /// Wires the military part: the production model (queues and upgrades of every kingdom) and
    /// the regiment filter, shared by the dialogs, the HUD and the ring menu, and the signals
    /// that report recruiting, healing and upgrades; the factories that build the unit items of the
    /// dialogs from the balancing data, the production dialog, the unit info, recruiting and
    /// upgrade dialogs, and the hero dialog with its soldier and tool tabs and the dialog that
    /// sells a hero experience; the commands of the dialogs' actions and the server's answers to
    /// them.
    /// </summary>
    public class MilitaryConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<MilitaryProductionModel>(injectionBinder);
            BindSingleton<MilitaryItemNavigatorModel>(injectionBinder);
            BindSingleton<MilitaryTypeProvider>(injectionBinder);
            BindSingleton<RegimentTextIdProvider>(injectionBinder);
            BindSingleton<BuildingInfoProvider>(injectionBinder);
            BindSingleton<WoundedUnitsAmountProvider>(injectionBinder);
            BindSingleton<HospitalCostCalculator>(injectionBinder);
            BindSingleton<MilitaryItemVOFactory>(injectionBinder);
            BindSingleton<MilitaryInfoDialogVOFactory>(injectionBinder);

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
            // The hero dialog's signals: a hero's troops and skin changed (its strength: BattlesConfig).
            BindSingleton<HeroUnitsChangedSignal>(injectionBinder);
            BindSingleton<HeroOverviewChangedSignal>(injectionBinder);
            BindSingleton<ChangeHeroSkinSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            // The production dialog asks for the item list of a tab (kingdom, type, production).
            commandBinder.Bind<UpdateAllMilitaryItemsSignal>().To<CreateMilitaryItemVOsCommand>();
            // The queue's cancel button: confirm, then cancel the selected order at the server.
            commandBinder.Bind<CancelMilitaryRecruitingSignal>().To<CancelMilitaryRecruitingCommand>();
            // The regiment filter of the lists: stepped by the item navigator, reset by the tutorial.
            commandBinder.Bind<FilterMilitaryItemsSignal>().To<FilterMilitaryItemsCommand>();
            commandBinder.Bind<ResetMilitaryFiltersSignal>().To<ResetMilitaryFiltersCommand>();
            // A unit card opens its recruiting or upgrade dialog, whose buttons order or upgrade.
            commandBinder.Bind<HandleMilitaryItemListElementClickSignal>().To<HandleMilitaryItemListElementClickCommand>();
            commandBinder.Bind<RecruitMilitaryItemSignal>().To<RecruitMilitaryItemCommand>();
            commandBinder.Bind<UpgradeMilitaryItemSignal>().To<UpgradeMilitaryItemCommand>();
            // The queue's buttons and slots, the hospital's heal all and dismiss.
            commandBinder.Bind<SkipRecruitingSignal>().To<SkipRecruitingCommand>();
            commandBinder.Bind<SkipAllRecruitingSignal>().To<SkipAllRecruitingCommand>();
            commandBinder.Bind<TrashRecruitingItemSignal>().To<TrashRecruitingItemCommand>();
            commandBinder.Bind<DoubleMilitaryRecruitingItemSignal>().To<DoubleMilitaryRecruitingItemCommand>();
            commandBinder.Bind<HandleQueuedMilitarySlotClickSignal>().To<HandleQueuedMilitarySlotClickCommand>();
            commandBinder.Bind<UnlockMilitarySlotSignal>().To<UnlockMilitarySlotCommand>();
            // The hero dialog's and the battle preparation's way to buy unit boosters for a hero.
            commandBinder.Bind<OpenPreselectedMilitaryDialogSignal>().To<OpenPreselectedMilitaryDialogCommand>();
            // The server's queues fill the production model.
            commandBinder.Bind<SetupMilitaryModelSignal>().To<SetupMilitaryModelCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            // The queue of an area after a change, also the answer to each queue request.
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionUpdate);
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionStart);
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionCancel);
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionDoubleSlot);
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionSkip);
            MapServerCommand<MilitaryProductionUpdateNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionSkipAll);
            MapServerCommand<MilitaryProductionSlotsInfoNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionSlotsInfo);
            MapServerCommand<MilitaryProductionBuySlotNetworkResponseCommand>(DataMobileCommandType.MilitaryProductionBuySlot);
            MapServerCommand<TrashUnitsNetworkResponseCommand>(DataMobileCommandType.TrashUnits);
            MapServerCommand<EntityUpdatesResponseCommand<ResponsePremiumToolHeroPurchaseNetwork>>(DataMobileCommandType.PremiumToolHeroPurchase);
            MapServerCommand<MilitaryUpgradeNetworkResponseCommand>(DataMobileCommandType.MilitaryUpgrade);
            MapServerCommand<SkipMilitaryUpgradeNetworkResponseCommand>(DataMobileCommandType.SkipMilitaryUpgrade);
            MapServerCommand<FinishMilitaryUpgradeNetworkResponseCommand>(DataMobileCommandType.FinishMilitaryUpgrade);
            // The hero dialog's requests.
            MapServerCommand<ChangeHeroNameNetworkResponseCommand>(DataMobileCommandType.ChangeHeroName);
            MapServerCommand<ChangeHeroSkinNetworkResponseCommand>(DataMobileCommandType.ChangeHeroSkin);
            MapServerCommand<ChangeHeroUnitsNetworkResponseCommand>(DataMobileCommandType.ChangeHeroUnits);
            MapServerCommand<EntityUpdatesResponseCommand<ResponseBuyHeroXpNetwork>>(DataMobileCommandType.BuyHeroXp);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            mediationBinder.BindView<MilitaryInfoDialogView>().To<MilitaryInfoDialogMediator>();
            mediationBinder.BindView<RecruitingInfoDialogView>().To<RecruitingInfoDialogMediator>();
            mediationBinder.BindView<UpgradeInfoDialogView>().To<UpgradeInfoDialogMediator>();
            mediationBinder.BindView<MilitaryProductionDialogView>().To<MilitaryProductionDialogMediator>();
            // The hero dialog, where troops and tools are assigned to a hero.
            mediationBinder.BindView<HeroDialogView>().To<HeroDialogMediator>();
            mediationBinder.BindView<HeroDialogSoldiersTabView>().To<HeroDialogSoldiersMediator>();
            mediationBinder.BindView<HeroDialogToolsTabView>().To<HeroDialogToolsMediator>();
            mediationBinder.BindView<HeroBuyXPDialogView>().To<HeroBuyXPDialogMediator>();
        }
    }
}
