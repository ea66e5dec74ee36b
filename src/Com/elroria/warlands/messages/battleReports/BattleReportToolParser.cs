/*
 * Turns the "t" map of a JSON token, which maps tool level ID to amount, into a sorted list of
 * unit summaries. Unlike the soldier parser, every entry is kept. If the tool level or tool record
 * is missing from balancing data, the entry still appears with empty name and level parts, default
 * tier and regiment type, and an icon lookup on an empty name.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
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
    public static class BattleReportToolParser
    {
        private const string Tools = "t";

        public static List<BattleReportUnitVO> Parse(JToken toolsToken, BalancingXmlModel balancingXmlModel, int currentFactionID)
        {
            List<BattleReportUnitVO> tools = new List<BattleReportUnitVO>();
            Dictionary<int, int> toolAmounts = JsonTools.GetIntToIntDictionary(toolsToken, Tools, LogMessageType.Messages);

            foreach (KeyValuePair<int, int> pair in toolAmounts)
            {
                // Tools have only a pre-battle amount; post, wounded, and healed amounts stay at
                // their defaults.
                BattleReportUnitVO toolVo = new BattleReportUnitVO {PreAmount = pair.Value, ID = pair.Key};
                ToolLevelItemXmlNodeVo toolLevelVo = balancingXmlModel.GetItemVO<ToolLevelItemXmlNodeVo>(pair.Key);
                // The tool record is only looked up when the level record exists, so a missing
                // level also leaves the tool record null.
                ToolItemXmlNodeVo toolVO = toolLevelVo != null ? balancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(toolLevelVo.ToolID) : null;

                // These empty defaults let the label template be filled even when balancing data
                // is missing.
                string toolTranslation = string.Empty;
                string toolLevelTranslation = string.Empty;
                if (toolVO != null)
                {
                    toolTranslation = Localize.Text(toolVO.Name);

                    toolVo.Tier = toolVO.Tier;
                    toolVo.RegimentType = toolVO.RegimentTypeID;
                }
                if (toolLevelVo != null)
                {
                    toolLevelTranslation = Localize.Number(toolLevelVo.Level, 0, LocalizeRoundOption.Round);
                }
                System.Collections.Hashtable locParams = new System.Collections.Hashtable {{"{UNITNAME}", toolTranslation}, {"{AMOUNT}", toolLevelTranslation}};

                toolVo.Name = Localize.Text("general_unitNameLevel", locParams);
                // Tool names are used for the icon without the NPC and kingdom prefix stripping
                // that soldiers get.
                toolVo.IconName = MilitaryFilenameProvider.GetFilename(MilitaryType.Tool, toolVO != null ? toolVO.Name : string.Empty, ((FactionEnum) currentFactionID).ToString().ToLower(), true);

                tools.Add(toolVo);
            }

            // Sorted with the unit value object's default comparer, as the soldier list is.
            tools.Sort();

            return tools;
        }
    }
}
