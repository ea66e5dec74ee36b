/*
 * Helpers shared by the battle report parsers. They map server world map IDs to kingdom item IDs
 * and pick display names for NPCs and boss monsters. They also total soldier counts, compute how
 * long ago a battle happened, and read numeric IDs from JSON property names. Names are localized
 * through Localize.Text; unknown kingdoms and monster types fall back to the literal "NPC".
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.json;
using Elroria.Core.Localization;
using static Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork;
using Newtonsoft.Json.Linq;

namespace com.elroria.warlands.messages.battleReports
{
    public static class BattleReportParsingHelper
    {
        private const string MainKingdomNpcTextID = "npc_mainKingdom";
        private const string IceKingdomNpcTextID = "npc_iceKingdom";
        private const string SwampKingdomNpcTextID = "npc_swampKingdom";
        private const string DragonTextID = "event_allianceRaid_dragon_title";
        private const string BoarTextID = "event_allianceRaid_boar_title";
        private const string Time = "time";

        private static readonly string[] NpcNames =
        {
            "NPC", "VILLAIN", "BossMonster"
        };

        /// <summary>
        /// Scans the world map items under the fixed ID mask for one whose ServerByteID equals
        /// mapId and returns that item's Id. If none matches, the input is returned unchanged, so
        /// callers cannot tell "not found" from "already an item ID".
        /// </summary>
        public static int GetKingdomForServerMapId(this BalancingXmlModel balancingXmlModel, int mapId)
        {
            List<WorldmapItemXmlNodeVo> worldmaps = balancingXmlModel.GetItemsByIdMask<WorldmapItemXmlNodeVo>(100100025);
            for (int i = 0; i < worldmaps.Count; i++)
            {
                if (worldmaps[i].ServerByteID == mapId)
                {
                    mapId = worldmaps[i].Id;
                    break;
                }
            }
            return mapId;
        }

        public static string GetVillainName(int kingdomId)
        {
            switch (kingdomId)
            {
                case 125100000: //Main Kingdom
                    return Localize.Text(MainKingdomNpcTextID);

                case 125100001: //Ice Kingdom
                    return Localize.Text(IceKingdomNpcTextID);

                case 125100002: //Swamp Kingdom
                    return Localize.Text(SwampKingdomNpcTextID);

                // Any kingdom ID other than these three gets the unlocalized name "NPC".
                default:
                    return NpcNames[0];
            }
        }

        public static DataWorldMapObjectTypeType GetWorldmapObjectTypeFromBattleReportString(string worldmapObjectType)
        {
            try
            {
                // The match is case-sensitive. Null, empty, or unknown strings throw inside
                // Enum.Parse and are caught, so they all resolve to HERO.
                return (DataWorldMapObjectTypeType) Enum.Parse(typeof(DataWorldMapObjectTypeType), worldmapObjectType);
            }
            catch (Exception)
            {
                return DataWorldMapObjectTypeType.HERO;
            }
        }

        public static string GetBossMonsterName(int kingdomId, string worldmapObjectType)
        {
            DataWorldMapObjectTypeType type = GetWorldmapObjectTypeFromBattleReportString(worldmapObjectType);

            // Only DRAGON gets a localized title; every other type, including the HERO fallback,
            // yields "NPC".
            switch (type)
            {
                case DataWorldMapObjectTypeType.DRAGON:
                    return Localize.Text(DragonTextID);

                default:
                    return NpcNames[0];
            }
        }

        public static bool IsNpc(string name)
        {
            // Exact, case-sensitive comparison against "NPC", "VILLAIN" and "BossMonster".
            for (int i = 0; i < NpcNames.Length; i++)
            {
                if (name == NpcNames[i])
                    return true;
            }
            return false;
        }

        public static int GetTotalSoldierCount(List<BattleReportUnitVO> soldiers)
        {
            int result = 0;
            for (int i = 0; i < soldiers.Count; i++)
            {
                BattleReportUnitVO soldierVo = soldiers[i];
                // Counts pre-battle amounts, so losses during the battle do not reduce the total.
                result += soldierVo.PreAmount;
            }

            return result;
        }

        public static int GetTotalSoldierCount(List<BattleReportHeroVO> heroes)
        {
            int result = 0;
            for (int i = 0; i < heroes.Count; i++)
            {
                BattleReportHeroVO heroVo = heroes[i];
                // Each hero contributes the soldiers it brought; heroes themselves are not
                // counted.
                result += heroVo.NumberOfSoldiers;
            }

            return result;
        }

        public static TimeSpan ParseBattleTime(JToken info)
        {
            //date of the report
            DateTime date = UnixTimestamp.UnixEpoch;
            // The "time" value in seconds is added to the epoch and converted to local time, so
            // the subtraction below compares two local times.
            date = date.AddSeconds(JsonTools.GetInteger(info, Time, LogMessageType.Messages)).ToLocalTime();

            // Returns the age of the report: a report stamped 90 seconds ago yields a span of 90
            // seconds.
            return DateTime.Now - date;
        }

        public static int ParseID(JToken containerToken)
        {
            string name = JsonTools.GetName(containerToken, LogMessageType.Messages);
            int parsedId;
            // Battle report containers are keyed by numeric property names; a name that does not
            // parse as an int yields 0.
            if (int.TryParse(name, out parsedId))
            {
                return parsedId;
            }

            return 0;
        }
    }
}
