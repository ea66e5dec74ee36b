/*
 * Builds UI rows for a unit's stats from a template. Create first makes one row per selected buff,
 * then one per selected cost, in list order, and gives each row its property id, raw amount, icon
 * and formatted text. The setters can be chained in any order, but the template must be set and
 * carry a StatItemComponent before Create. The rows come back active and without a parent.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.military.components;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using Object = UnityEngine.Object;

namespace com.elroria.warlands.gameplay.military.tools.builder
{
    /// <summary>
    /// Clones the stat row template once per buff (or per cost) of a unit, fills icon and amount,
    /// and returns the active clones for the caller to parent. Property ids and cost types, when
    /// given, select which buffs and costs get a row.
    /// </summary>
    public class StatItemBuilder
    {
        private List<BuffVO> buffs;
        private List<BuffVO> nextBuffs;
        private List<CostVO> costs;
        /// <summary>
        /// Null means every cost type gets a row; only costs are filtered by it.
        /// </summary>
        private string[] costTypes;
        /// <summary>
        /// Null means every buff gets a row; costs are not filtered by it.
        /// </summary>
        private int[] propertyIds;
        private GameObject template;

        public StatItemBuilder WithBuffs(List<BuffVO> buffs)
        {
            this.buffs = buffs;
            return this;
        }

        /// <summary>
        /// Rows of the current buffs; a row whose property the next level also has shows the change
        /// in its description (upgrade rows).
        /// </summary>
        public StatItemBuilder WithBuffs(List<BuffVO> buffs, List<BuffVO> nextBuffs)
        {
            this.buffs = buffs;
            this.nextBuffs = nextBuffs;
            return this;
        }

        public StatItemBuilder WithCosts(List<CostVO> costs)
        {
            this.costs = costs;
            return this;
        }

        public StatItemBuilder WithCostTypes(string[] costTypes)
        {
            this.costTypes = costTypes;
            return this;
        }

        public StatItemBuilder WithPropertyIds(int[] propertyIds)
        {
            this.propertyIds = propertyIds;
            return this;
        }

        public StatItemBuilder WithTemplate(GameObject template)
        {
            this.template = template;
            return this;
        }

        public List<GameObject> Create()
        {
            List<GameObject> result = new List<GameObject>();
            for (int i = 0; buffs != null && i < buffs.Count; i++)
            {
                BuffVO buff = buffs[i];
                if (!IsSelected(buff.PropertyID))
                {
                    continue;
                }
                StatItemComponent row = CreateRow(buff.PropertyID, buff.Value, result);
                row.Amount.text = TextDisplayFormatter.FormatValue(buff.Value, buff.ValueType);
                // The next level's buff with the same property id, or null when there is no next
                // list or the property is missing from it.
                BuffVO next = nextBuffs != null ? nextBuffs.Find(b => b.PropertyID == buff.PropertyID) : null;
                UpgradeMilitaryStatComponent upgradeRow = row as UpgradeMilitaryStatComponent;
                // Only rows whose template is an upgrade row with a description show the change;
                // other rows keep just the amount.
                if (next != null && upgradeRow != null && upgradeRow.Description != null)
                {
                    // For example, a value of 10 now and 15 next gives a change of 5, formatted
                    // with a sign and the positive flag set; 15 now and 10 next gives -5 with the
                    // flag cleared, and an equal value also clears it.
                    float change = next.Value - buff.Value;
                    upgradeRow.Description.text = TextDisplayFormatter.FormatValueSigned(change, next.ValueType, change > 0);
                }
            }
            for (int i = 0; costs != null && i < costs.Count; i++)
            {
                CostVO cost = costs[i];
                if (costTypes != null && Array.IndexOf(costTypes, cost.CostType) < 0)
                {
                    continue;
                }
                StatItemComponent row = CreateRow(cost.PropertyID, cost.Amount, result);
                // Cost amounts are shown as plain text, without the value type formatting used for
                // buffs.
                row.Amount.text = TextDisplayFormatter.FormatTextPlain(cost.Amount);
            }
            return result;
        }

        private bool IsSelected(int propertyId)
        {
            return propertyIds == null || Array.IndexOf(propertyIds, propertyId) >= 0;
        }

        private StatItemComponent CreateRow(int propertyId, float amount, List<GameObject> rows)
        {
            GameObject go = Object.Instantiate(template);
            go.SetActive(true);
            rows.Add(go);
            StatItemComponent row = go.GetComponent<StatItemComponent>();
            row.PropertyId = propertyId;
            row.InitialAmount = amount;
            if (row.Icon != null)
            {
                // The icon is looked up by property id for costs as well as buffs, and is skipped
                // when the template has no icon image.
                row.Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(propertyId);
            }
            return row;
        }
    }
}
