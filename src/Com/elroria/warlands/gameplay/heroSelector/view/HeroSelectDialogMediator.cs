/*
 * Fills the hero selection dialog with the player's heroes of the dialog's kingdom and reports the
 * chosen one. When dialog properties arrive, AddHeroes adds one row per matching hero. For each
 * row it sends a battle-strength request whose response goes to UpdateDefensePower, which
 * refreshes that row's assigned-unit count. Picking a hero dispatches HeroSelectedSignal with its
 * id and then closes the HeroCaveChooseHeroDialog screen.
 */
using Assets.Source.com.elroria.warlands.gameplay.heroSelector.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.heroSelector.controller.signals;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroSelector.view
{
    public class HeroSelectDialogMediator : ADialogMediator<HeroSelectDialogView, HeroSelectDialogVO>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        [Inject]
        public HeroInfoFactory HeroInfoFactory { private get; set; }

        [Inject]
        public WorldMapHeroSelectionVOFactory WorldMapHeroSelectionVOFactory { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public HeroSelectedSignal HeroSelectedSignal { get; set; }

        protected override void OnOpen()
        {
            View.HeroSelectedEvent += OnHeroSelectedEvent;
        }

        protected override void OnClose()
        {
            View.HeroSelectedEvent -= OnHeroSelectedEvent;
        }

        private void AddHeroes()
        {
            List<HeroEntity> heroEntities = GameEntityModelReader.AllOwnHeroes;

            int heroIndex = 0;
            int numHeroEntities = heroEntities.Count;
            for (; heroIndex < numHeroEntities; heroIndex++)
            {
                HeroInfoVO heroInfoVO = HeroInfoFactory.CreateHeroInfoVO(heroEntities[heroIndex]);

                // Heroes whose info can't be built, or whose kingdom differs from the dialog's,
                // get no row.
                if (heroInfoVO == null || heroInfoVO.KingdomType != CurrentProperties.KingdomType)
                {
                    continue;
                }

                Sprite portrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(heroInfoVO.Skin.Id);
                // A hero counts as at the castle only when its status is IN_HOME_CASTLE.
                bool isAtCastle = (heroInfoVO.State == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE);
                RequestGetBattleStrengthHeroNetwork requestGetBattleStrengthHeroNetwork = new RequestGetBattleStrengthHeroNetwork { HeroId = heroInfoVO.Id };

                // One request per listed hero; the LockConditionVO names UpdateDefensePower as the
                // response handler and uses the Lock behaviour.
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero,
                    requestGetBattleStrengthHeroNetwork, new LockConditionVO(UpdateDefensePower, GameLockBehaviourType.Lock));

                // Same unit-count call that UpdateDefensePower makes, so the row starts with the
                // current count.
                int assignedUnits = GameEntityModelReader.GetHero(heroInfoVO.Id).UnitCount(100100004);

                View.AddHero(heroInfoVO.Id, portrait, heroInfoVO.Level, heroInfoVO.Name, heroInfoVO.DefenseDamage, isAtCastle, assignedUnits);
            }
        }

        /// <summary>
        /// Responses of any other type are ignored. The row is found by the response's HeroId, and
        /// its count is read again from the entity model.
        /// </summary>
        private void UpdateDefensePower(IProtoBuf proto)
        {
            ResponseGetBattleStrengthHeroNetwork response = proto as ResponseGetBattleStrengthHeroNetwork;

            if (response != null)
            {
                int assignedUnits = GameEntityModelReader.GetHero(response.HeroId).UnitCount(100100004);
                View.UpdateHeroDefensePower(response.HeroId, assignedUnits);
            }
        }

        private void OnHeroSelectedEvent(int heroId)
        {
            // The id is dispatched before the close request.
            HeroSelectedSignal.Dispatch(heroId);
            CloseDialogSignal.Dispatch(new ScreenIdentifier("HeroCaveChooseHeroDialog", "Default"));
        }

        /// <summary>
        /// Rows are built here instead of in OnOpen because the kingdom filter in AddHeroes needs
        /// CurrentProperties.
        /// </summary>
        protected override void OnDialogPropertiesUpdate()
        {
            AddHeroes();
        }
    }
}
