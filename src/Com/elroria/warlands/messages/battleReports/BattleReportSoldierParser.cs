/*
 * Turns a soldiers JSON object into a sorted list of unit summaries. The object holds four maps
 * from soldier level ID to amount: before battle, after battle, wounded, and auto-healed. Each
 * pre-battle entry drives one unit. Amounts missing from the other maps become 0. The unit's level
 * and soldier records are looked up in balancing data; if either is missing, the unit is skipped.
 * Kept units get a localized "name plus level" label, tier, regiment type, and an icon filename
 * for the current faction. For NPC unit names, a kingdom prefix after "npc_" is removed first, so
 * kingdom variants share one name and icon.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.utils.json;
using Elroria.Core.Localization;
using Newtonsoft.Json.Linq;

namespace com.elroria.warlands.messages.battleReports
{
    public static class BattleReportSoldierParser
    {
        private const string PreSoldiers = "pre_s";
        private const string PostSoldiers = "post_s";
        private const string WoundedSoldiers = "wound_s";
        private const string AutoHealSoldiers = "auto_heal_s";
        
        public static List<BattleReportUnitVO> Parse(JToken soldiersToken, BalancingXmlModel balancingXmlModel, int currentFactionID)
        {       
            List<BattleReportUnitVO> soldiers = new List<BattleReportUnitVO>();

            Dictionary<int, int> preSoldiers = JsonTools.GetIntToIntDictionary(soldiersToken, PreSoldiers, LogMessageType.Messages);
            Dictionary<int, int> postSoldiers = JsonTools.GetIntToIntDictionary(soldiersToken, PostSoldiers, LogMessageType.Messages);
            Dictionary<int, int> woundedSoldiers = JsonTools.GetIntToIntDictionary(soldiersToken, WoundedSoldiers, LogMessageType.Messages);
            Dictionary<int, int> autoHealSoldiers = JsonTools.GetIntToIntDictionary(soldiersToken, AutoHealSoldiers, LogMessageType.Messages);

            // Only IDs present in the pre-battle map produce units; IDs that appear only in the
            // other maps are ignored.
            foreach (KeyValuePair<int, int> pair in preSoldiers)
            {
                BattleReportUnitVO soldierVo = new BattleReportUnitVO();
                int postAmount;
                // TryGetValue leaves the out value at 0 when the key is missing, so absent entries
                // read as zero.
                postSoldiers.TryGetValue(pair.Key, out postAmount);
                int woundedAmount;
                woundedSoldiers.TryGetValue(pair.Key, out woundedAmount);
                int autoHealAmount;
                autoHealSoldiers.TryGetValue(pair.Key, out autoHealAmount);

                soldierVo.PreAmount = pair.Value;
                soldierVo.PostAmount = postAmount;
                soldierVo.WoundedAmount = woundedAmount;
                soldierVo.ID = pair.Key;
                soldierVo.AutoHealedAmount = autoHealAmount;

                SoldierLevelItemXmlNodeVo soldierLevelVo = balancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(pair.Key);
                // Units whose level or soldier record is missing from balancing are dropped
                // entirely, even though their amounts were already read.
                if (soldierLevelVo == null)
                    continue;

                SoldierItemXmlNodeVo soldierVO = 
                    balancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(soldierLevelVo.SoldierID);
                if (soldierVO == null)
                    continue;

                string unitName = soldierVO.Name;
                // Example: "npc_ice_archer" has the remainder "ice_archer", which starts with
                // "ice_". Removing "ice_" gives "npc_archer". Replace acts on the full name and
                // removes every occurrence of the prefix. Only the first matching prefix is
                // applied.
                if (unitName.StartsWith(BattleReportParsingConstants.NpcPrefix))
                {
                    string unitPostfix = unitName.Replace(BattleReportParsingConstants.NpcPrefix, string.Empty);
                    for (int i = 0; i < BattleReportParsingConstants.KingdomPrefixes.Length; i++)
                    {
                        string kingdomPrefix = BattleReportParsingConstants.KingdomPrefixes[i];
                        if (unitPostfix.StartsWith(kingdomPrefix))
                        {
                            unitName = unitName.Replace(kingdomPrefix, string.Empty);
                            break;
                        }
                    }
                }

                // The normalized name doubles as the localization key for the unit.
                string unitTranslation = Localize.Text(unitName);

                soldierVo.Tier = soldierVO.Tier;
                soldierVo.RegimentType = soldierVO.RegimentTypeID;

                string unitLevelTranslation = Localize.Number(soldierLevelVo.Level, 0, LocalizeRoundOption.Round);
                // The level number fills {AMOUNT} in the general_unitNameLevel template, rounded
                // to a whole number.
                System.Collections.Hashtable locParams = new System.Collections.Hashtable {{"{UNITNAME}", unitTranslation}, {"{AMOUNT}", unitLevelTranslation}};

                soldierVo.Name = Localize.Text("general_unitNameLevel", locParams);
                // The faction ID is cast to FactionEnum, and its name in lower case selects the
                // faction's icon set.
                soldierVo.IconName = MilitaryFilenameProvider.GetFilename(MilitaryType.Soldier, unitName, ((FactionEnum) currentFactionID).ToString().ToLower(), true);

                soldiers.Add(soldierVo);
            }

            // Sorted with the unit value object's default comparer.
            soldiers.Sort();

            return soldiers;
        }
    }
}
