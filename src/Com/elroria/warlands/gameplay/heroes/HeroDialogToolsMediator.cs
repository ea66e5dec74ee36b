/*
 * Runs the hero dialog's tools tab. It works out how many of each tool can be assigned to the
 * hero, which is the own area's stock plus what the hero already holds. It provides two orderings
 * of tool items and opens the military dialog for recruiting tools when the premium button is
 * pressed. When the defense tier toggles change, it sends a request to the server and keeps the
 * requested flags in temporaryDefenseTierStateValues. It writes those flags to the hero's world
 * object only when the response comes back OK.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.heroes
{
    public class HeroDialogToolsMediator : AHeroDialogAssignmentMediator<HeroDialogToolsTabView>
    {
        /// <summary>
        /// Property id whose mask SetItemTypeXMLMask stores in the inherited itemTypeXMLMask.
        /// </summary>
        private const int AllToolsPropertyId = 100100007;
        /// <summary>
        /// Buff property id that GetToolAttackPower reads as a tool level's power.
        /// </summary>
        private const int PowerPropertyId = 101100005;
        private const string AttackFightType = "attack";
        /// <summary>
        /// Regiment ids used as a tie-break. CompareTools ranks A above B above C, and
        /// CompareToolsForTransfering reverses that order.
        /// </summary>
        private const int RegimentTypeA = 115100002;
        private const int RegimentTypeB = 115100001;
        private const int RegimentTypeC = 115100000;

        /// <summary>
        /// Holds the last flags sent by ChangeDefenseToolsState until the response arrives. A
        /// second change before the reply overwrites it, so the model receives whichever flags were
        /// sent last.
        /// </summary>
        private bool[] temporaryDefenseTierStateValues;

        [Inject]
        public OpenPreselectedMilitaryDialogSignal OpenPreselectedMilitaryDialogSignal { private get; set; }

        public override void OnRegister()
        {
            // The tab's handlers come first: the tab registers when it wakes, before the hero dialog
            // hands it its hero, and the base registration's view setup fails until then.
            View.OnDefensiveToolsStatesChange = new uiSystem.events.GenericEvent<bool[]>(ChangeDefenseToolsState);
            View.OnBuyPremiumTools = new uiSystem.events.GenericEvent(BuyPremiumTools);

            var area = GameEntityModelReader.OwnActiveArea;

            // MapId is cast straight to KingdomType, and BuyPremiumTools later copies this value
            // into the dialog request.
            View.KingdomType = (gameEntity.entities.area.enums.KingdomType)area.MapId;

            base.OnRegister();
        }

        private void BuyPremiumTools()
        {
            // A new VO is built on each press. Its kingdom and hero come from the view's current
            // values.
            var vo = new PreselectedMilitaryDialogVO();
            vo.KingdomType = View.KingdomType;
            vo.MilitaryType = MilitaryType.Tool;
            vo.MilitaryProductionType = MilitaryProductionType.Recruiting;
            vo.MilitaryDialogMode = MilitaryDialogMode.BattlePreperation;
            vo.HeroId = View.HeroID;
            OpenPreselectedMilitaryDialogSignal.Dispatch(vo);
        }

        public override void OnRemove()
        {
            // Detaches the defense handler so toggle changes after removal no longer send
            // requests.
            View.OnDefensiveToolsStatesChange = null;

            base.OnRemove();
        }

        /// <summary>
        /// Each entry is the own active area's stock plus the hero's current count, in the same
        /// order as itemIDs. For example, area 5 and hero 3 give 8. The single-id overload below
        /// uses the same sum.
        /// </summary>
        protected override List<int> GetItemAmountToAssignToHero(List<int> itemIDs)
        {
            var itemAmounts = new List<int>();
            for (int i = 0; i < itemIDs.Count; i++)
            {
                itemAmounts.Add(GameEntityModelReader.OwnActiveArea.GetIntValue(itemIDs[i])
                    + GameEntityModelReader.GetHero(View.HeroID).GetIntValue(itemIDs[i]));
            }

            return itemAmounts;
        }

        protected override int GetItemAmountToAssignToHero(int itemID)
        {
            return GameEntityModelReader.OwnActiveArea.GetIntValue(itemID)
                + GameEntityModelReader.GetHero(View.HeroID).GetIntValue(itemID);
        }

        protected override void SetItemTypeXMLMask()
        {
            itemTypeXMLMask = BalancingXmlModel.GetMask(AllToolsPropertyId);
        }

        protected override int CompareItems(int itemAId, int itemBId)
        {
            return CompareTools(itemAId, itemBId);
        }

        protected override int CompareItemsByPower(int itemAId, int itemBId)
        {
            return CompareToolsForTransfering(itemAId, itemBId);
        }

        private void ChangeDefenseToolsState(bool[] newDefenseToolsState)
        {
            // Stored before sending because the response callback receives only the server message
            // and needs the requested flags to update the model.
            temporaryDefenseTierStateValues = newDefenseToolsState;

            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero.RequestChangeHeroToolTierSettingsNetwork requestPackage =
                new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero.RequestChangeHeroToolTierSettingsNetwork()
                {
                    HeroId = View.HeroID,
                    NewSettings = new List<bool>(temporaryDefenseTierStateValues),
                    Usage = new Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork()
                    {
                        Value = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DataToolTierUsageType.DEFENSE
                    }
                };

            // Makes ApplyDefenseToolStateToModel the response handler, with
            // GameLockBehaviourType.Lock. That handler is the only path from here to the model
            // update.
            com.elroria.warlands.network.messageHandling.LockConditionVO lockObject = new com.elroria.warlands.network.messageHandling.LockConditionVO(
                new uiSystem.events.GenericEvent<SilentOrbit.ProtocolBuffers.IProtoBuf >(ApplyDefenseToolStateToModel), com.elroria.warlands.network.messageHandling.GameLockBehaviourType.Lock);

            SendServerMessageSignal.Dispatch(Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroToolTierSettings,
                requestPackage, lockObject);
        }

        private void ApplyDefenseToolStateToModel(SilentOrbit.ProtocolBuffers.IProtoBuf messageobj)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseChangeHeroToolTierSettingsNetwork package =
                messageobj as Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseChangeHeroToolTierSettingsNetwork;

            // A message of another type (null after the cast) or any non-OK status leaves the
            // model unchanged. The view's toggles are not reset here, so they keep what the user
            // set.
            if (package != null && package.StatusCode.Value == Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // Assigns the stored array itself to the hero's world object for the current
                // kingdom.
                HeroModel.GetWorldObject(GameEntityModelReader.CurrentKingdomType, View.HeroID).DefensiveToolStates = temporaryDefenseTierStateValues;
            }
        }

        /// <summary>
        /// Returns -1, 0 or 1. The higher Tier sorts greater. With equal tier and equal
        /// MilitaryType, an attack FightType beats any other. With equal tier but different
        /// MilitaryType, A's regiment decides, with RegimentTypeA greatest. For example, two tier 2
        /// tools of different military types where A's regiment is RegimentTypeC give -1.
        /// </summary>
        private int CompareTools(int toolIdA, int toolIdB)
        {
            ToolItemXmlNodeVo toolAItemVO = BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(toolIdA);
            ToolItemXmlNodeVo toolBItemVO = BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(toolIdB);

            if (toolAItemVO.Tier == toolBItemVO.Tier)
            {
                if (toolAItemVO.MilitaryType == toolBItemVO.MilitaryType)
                {
                    if (toolAItemVO.FightType == toolBItemVO.FightType)
                    {
                        return 0;
                    }
                    return toolAItemVO.FightType.Equals(AttackFightType) ? 1 : -1;
                }

                // A regiment id outside the three cases falls through to the last line, which
                // returns -1 because the tiers are equal.
                switch (toolAItemVO.RegimentTypeID)
                {
                    case RegimentTypeA:
                        return 1;
                    case RegimentTypeB:
                        return toolBItemVO.RegimentTypeID == RegimentTypeA ? -1 : 1;
                    case RegimentTypeC:
                        return -1;
                }
            }

            return toolAItemVO.Tier > toolBItemVO.Tier ? 1 : -1;
        }

        /// <summary>
        /// Orders first by the attack power of the level the player owns for each tool. For
        /// example, power 30 against 25 gives 1. Equal power falls back to the same tier, type and
        /// fight rules as CompareTools, but with the regiment order reversed, so RegimentTypeC is
        /// greatest. If either tool has no owned level entry, the pair compares as 0.
        /// </summary>
        private int CompareToolsForTransfering(int toolIdA, int toolIdB)
        {
            ToolItemXmlNodeVo toolAItemVO = BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(toolIdA);
            ToolLevelItemXmlNodeVo toolALevelItemVO = GetToolLevelItemNodeVO(toolAItemVO);

            ToolItemXmlNodeVo toolBItemVO = BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(toolIdB);
            ToolLevelItemXmlNodeVo toolBLevelItemVO = GetToolLevelItemNodeVO(toolBItemVO);

            if(toolALevelItemVO == null || toolBLevelItemVO == null)
            {
                return 0;
            }

            float powerA = GetToolAttackPower(toolALevelItemVO);
            float powerB = GetToolAttackPower(toolBLevelItemVO);
            if (powerA == powerB)
            {
                if (toolAItemVO.Tier == toolBItemVO.Tier)
                {
                    if (toolAItemVO.MilitaryType == toolBItemVO.MilitaryType)
                    {
                        if (toolAItemVO.FightType == toolBItemVO.FightType)
                        {
                            return 0;
                        }
                        return toolAItemVO.FightType.Equals(AttackFightType) ? 1 : -1;
                    }

                    switch (toolAItemVO.RegimentTypeID)
                    {
                        case RegimentTypeA:
                            return -1;

                        case RegimentTypeB:
                            return toolBItemVO.RegimentTypeID == RegimentTypeA ? 1 : -1;

                        case RegimentTypeC:
                            return 1;
                    }
                }

                return toolAItemVO.Tier > toolBItemVO.Tier ? 1 : -1;
            }

            return powerA > powerB ? 1 : -1;
        }

        /// <summary>
        /// Linear scan in which the first buff with a matching PropertyID wins. If no buff matches,
        /// the result is 0, so such tools tie with each other on power.
        /// </summary>
        private static float GetToolAttackPower(ToolLevelItemXmlNodeVo toolALevelItemVO)
        {
            for (int buffIndex = 0; buffIndex < toolALevelItemVO.Buffs.Count; buffIndex++)
            {
                if (toolALevelItemVO.Buffs[buffIndex].PropertyID == PowerPropertyId)
                {
                    return toolALevelItemVO.Buffs[buffIndex].Value;
                }
            }

            return 0f;
        }

        /// <summary>
        /// Scans the player's owned ToolLevels ids and returns the first whose balancing node
        /// points to this tool. Ids that do not resolve to a level node are skipped. Returns null
        /// when no owned level matches.
        /// </summary>
        private ToolLevelItemXmlNodeVo GetToolLevelItemNodeVO(ToolItemXmlNodeVo toolItemVO)
        {
            ToolLevelItemXmlNodeVo node = null;
            for (int i = 0; i < GameEntityModelReader.OwnPlayer.ToolLevels.Count; i++)
            {
                int nodeId = GameEntityModelReader.OwnPlayer.ToolLevels[i];
                node = BalancingXmlModel.GetItemVO<ToolLevelItemXmlNodeVo>(nodeId);
                if (node != null && node.ToolID == toolItemVO.Id)
                {
                    return node;
                }
            }

            return null;
        }
    }
}
