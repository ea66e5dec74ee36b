/*
 * Builds one row per VIP level by cloning a hidden template into the level list, and keys the rows
 * by level number. SetVipStatus then writes the points into the localized text and lets each row
 * compare its own level with the current one. SetLevels must run first, or the status update
 * reaches no rows.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using UnityEngine;

namespace com.elroria.warlands.gameplay.vip
{
    /// <summary>
    /// The VIP dialog ("VIPDialog"): the player's VIP points and one row per VIP level, the
    /// levels below the current one marked as achieved and the current one highlighted.
    /// </summary>
    public class VIPDialogView : ADialogScreenView
    {
        [SerializeField]
        private UILocalizeText vipPointsText;

        [SerializeField]
        private Transform levelList;

        [SerializeField]
        private VipLevelComponent levelTemplate;

        /// <summary>
        /// Maps each level number to its row. SetLevels rebuilds it and SetVipStatus walks it.
        /// </summary>
        private readonly Dictionary<int, VipLevelComponent> levels = new Dictionary<int, VipLevelComponent>();

        protected override void DialogAwake()
        {
            // Hiding the template keeps it out of the visible list; it only serves as the source
            // for Instantiate.
            levelTemplate.gameObject.SetActive(false);
        }

        public void SetLevels(List<VipLevelXmlNodeVo> vipLevels, List<HeroSkinItemXmlNodeVO> heroSkins, List<CastleSkinItemXmlNodeVO> castleSkins, int factionId)
        {
            // Rows from an earlier call are destroyed and forgotten, so a second SetLevels does
            // not duplicate them.
            foreach (VipLevelComponent row in levels.Values)
            {
                Destroy(row.gameObject);
            }
            levels.Clear();

            foreach (VipLevelXmlNodeVo vipLevel in vipLevels)
            {
                VipLevelComponent row = Instantiate(levelTemplate);
                row.Setup(vipLevel, heroSkins, castleSkins, factionId);
                // Passing false keeps the template's local layout under the list instead of
                // keeping its world position.
                row.transform.SetParent(levelList, false);
                levels[vipLevel.Level] = row;
            }
        }

        public void SetVipStatus(int points, int currentLevel)
        {
            // The points fill the {AMOUNT} placeholder of the localized text.
            vipPointsText.Hashtable = new Hashtable { { "{AMOUNT}", points } };
            foreach (KeyValuePair<int, VipLevelComponent> row in levels)
            {
                row.Value.UpdateStatus(row.Key, currentLevel);
            }
        }
    }
}
