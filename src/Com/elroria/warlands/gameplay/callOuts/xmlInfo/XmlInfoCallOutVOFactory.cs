/*
 * Builds the data for an info callout from a numeric xml id. CreateXmlInfoCallOutVO always sets
 * the localized title. It then tests the id against three masks in a fixed order and hands off to
 * the matching soldier, tool or decoration routine. Each of those routines adds what it can find:
 * a title icon, a subtitle, and buffs. Buffs go through AddBuff, which turns each one into a
 * sprite and formatted-text pair in the VO's Items list. An id that matches no mask yields a VO
 * with only the title set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elroria.Core.Localization;
using UnityEngine;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.callOuts.xmlInfo
{
    /// <summary>
    /// Create the data needed for an Xml Info CallOut based on an Xml ID.
    /// </summary>
    public class XmlInfoCallOutVOFactory
    {
        /// <summary>
        /// Buffs with this calculation type are wrapped in the AdditionTextID localized text, which
        /// receives the formatted value as its "{0}" placeholder.
        /// </summary>
        private const string CalculationTypeFactorAddition = "factorAddition";
        private const string AdditionTextID = "value_nominal_add";

        private const string CommaSeparator = ", ";

        /// <summary>
        /// The three type masks are only passed to BalancingXmlModel.IsIdInMask. Their order in
        /// CreateXmlInfoCallOutVO decides which branch an id takes if it falls in more than one
        /// mask.
        /// </summary>
        private const int SoldierTypeMask = 100100004;
        private const int ToolTypeMask = 100100007;
        private const int DecorationTypeMask = 100200005;
        /// <summary>
        /// Property id of the single buff that AddDecorationData shows; every other building buff
        /// is skipped.
        /// </summary>
        private const int SoldierUpkeepPropertyId = 101100026;
        /// <summary>
        /// Buff value type that is formatted as a percentage; any other value type is formatted as
        /// a plain number.
        /// </summary>
        private const string StatValueTypePercent = "percent";

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public GenericRewardFactory GenericRewardFactory { private get; set;}

        [Inject]
        public IGameEntityModelReader GameEntityModel {private get; set;}

        private static Dictionary<string, int> ob;

        public XmlInfoCallOutVO CreateXmlInfoCallOutVO(int xmlID)
        {
            var xmlInfoCallOutVO = new XmlInfoCallOutVO();
            // The title is set before any type check, so even an unknown id gets a title.
            xmlInfoCallOutVO.TitleText = GenericRewardFactory.GetLocalizedRewardName(xmlID);
            // Only the first matching mask is handled; Items and SubTitleText stay unset when
            // nothing matches.
            if (BalancingXmlModel.IsIdInMask(xmlID, SoldierTypeMask))
            {
                AddSoldierData(xmlInfoCallOutVO, xmlID);
            }
            else if (BalancingXmlModel.IsIdInMask(xmlID, ToolTypeMask))
            {
                AddToolData(xmlInfoCallOutVO, xmlID);
            }
            else if (BalancingXmlModel.IsIdInMask(xmlID, DecorationTypeMask))
            {
                AddDecorationData(xmlInfoCallOutVO, xmlID);
            }

            return xmlInfoCallOutVO;
        }

        private void AddSoldierData(XmlInfoCallOutVO vo, int xmlID)
        {
            // The icon is looked up before the VO lookup, so a soldier id with no balancing entry
            // still gets its title icon.
            AddTitleIcon(vo, xmlID);
            SoldierItemXmlNodeVo soldierXmlNodeVO;
            if (BalancingXmlModel.TryGetVOById(xmlID, out soldierXmlNodeVO))
            {
                //Add unit type as subtitle
                vo.SubTitleText = Localize.Text(soldierXmlNodeVO.RegimentTypeName);
                //Add stats
                AddUnitBuffs<SoldierLevelItemXmlNodeVo>(vo, soldierXmlNodeVO, GameEntityModel.OwnPlayer.SoldierLevels);
            }
        }

        private void AddToolData(XmlInfoCallOutVO vo, int xmlID)
        {
            AddTitleIcon(vo, xmlID);
            ToolItemXmlNodeVo toolXmlNodeVO;
            if (BalancingXmlModel.TryGetVOById(xmlID, out toolXmlNodeVO))
            {
                //Add unit type as subtitle
                vo.SubTitleText = Localize.Text(toolXmlNodeVO.RegimentTypeName) + CommaSeparator + Localize.Text(toolXmlNodeVO.FightType);
                //Add stats
                AddUnitBuffs<ToolLevelItemXmlNodeVo>(vo, toolXmlNodeVO, GameEntityModel.OwnPlayer.ToolLevels);
            }
        }

        /// <summary>
        /// Decorations get no title icon and no subtitle. Only buffs whose PropertyID equals
        /// SoldierUpkeepPropertyId are added, and each matching buff becomes its own item.
        /// </summary>
        private void AddDecorationData(XmlInfoCallOutVO vo, int xmlID)
        {
            BuildingItemXmlNodeVo buildingXmlNodeVO;
			if (BalancingXmlModel.TryGetVOById(xmlID, out buildingXmlNodeVO))
			{
				// buildings only have one and always the same so don't try to find the level
				for(int i = 0; i < buildingXmlNodeVO.Buffs.Count; i++)
				{
					if (buildingXmlNodeVO.Buffs[i].PropertyID == SoldierUpkeepPropertyId) // stat id
					{
                        AddBuff(vo, buildingXmlNodeVO.Buffs[i]);
					}
				}
			}
		}
        
        /// <summary>
        /// Resolves the unit's current level entry with GetUnitLevelVo from the player's upgrade
        /// levels, then adds one item per buff. If the level entry or its buff list is null, Items
        /// is left untouched, which may mean null.
        /// </summary>
        private void AddUnitBuffs<T>(XmlInfoCallOutVO vo, IUnitItemXmlNodeVo unitItem, List<int> upgradeLevels) where T : ItemXmlNodeVO, IUnitLevelItemXmlNodeVo
        {
            var unitLevelItem = BalancingXmlModel.GetUnitLevelVo<T>(unitItem, upgradeLevels);

            if (unitLevelItem != null && unitLevelItem.UnitBuffs != null)
            {
                // A fresh list, presized to the buff count, replaces any Items list that is
                // already there.
                vo.Items = new List<KeyValuePair<Sprite, string>>(unitLevelItem.UnitBuffs.Count);
                for (int i = 0; i < unitLevelItem.UnitBuffs.Count; i++)
                {
                    AddBuff(vo, unitLevelItem.UnitBuffs[i]);
                }
            }
        }

        /// <summary>
        /// Turns one buff into a sprite and text pair and appends it to Items. The sprite is looked
        /// up by the buff's PropertyID. The value is rounded to whole numbers, for example 4.6
        /// becomes "5" or "5%". A factorAddition buff is then passed through the addition text,
        /// producing something like "+5%". Items is created here if no caller has created it yet.
        /// </summary>
        private void AddBuff(XmlInfoCallOutVO vo, BuffXmlNodeVO buff)
        {
            // Get sprite
            var buffSprite = SpriteProvider.Instance.GetSprite(buff.PropertyID);
            // Get Value in string format and use 0 decimals and round
            string buffValue;
            switch(buff.ValueType)
            {
                case StatValueTypePercent:
                buffValue = Localize.Percentage(buff.Value, 0, LocalizeRoundOption.Round);
                break;

                default:
                buffValue = Localize.Number(buff.Value, 0, LocalizeRoundOption.Round);
                break;
            }
  
            if (buff.CalculationType == CalculationTypeFactorAddition)
            {
                // localized the text and when calculation type is factoradition include a "+". Example "+5%"
                var locTable = new Hashtable();
                locTable.Add("{0}", buffValue);
                buffValue = Localize.Text(AdditionTextID, locTable);
            }
  
            if (vo.Items == null)
            {
                vo.Items = new List<KeyValuePair<Sprite, string>>();
            }

            vo.Items.Add(new KeyValuePair<Sprite, string>(buffSprite, buffValue));
        }

        /// <summary>
        /// TitleIcon is left null when no sprite exists for the id; the view then hides the title
        /// icon.
        /// </summary>
        private void AddTitleIcon(XmlInfoCallOutVO vo, int xmlID)
        {
            Sprite sprite;
            if(SpriteProvider.Instance.TryGetSprite(xmlID, out sprite))
            {
                vo.TitleIcon = sprite;
                return;
            }
        }
    }
}
