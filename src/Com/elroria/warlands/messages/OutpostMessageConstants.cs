/*
 * Short string keys for outpost message data. They cover type, final loot, production, time,
 * resource XML ID, map ID, X and Y position, outpost tier and enemy name. Three outcome words
 * match the OutpostMessageType member names in upper case.
 */
namespace com.elroria.warlands.messages

{
    public static class OutpostMessageConstants

    {

        public const string TypeKey = "TY";

        public const string FinalLootKey = "F";

        public const string ProductionKey = "P";

        public const string TimeKey = "TI";

        public const string ResourceXMLIDKey = "ID";

        public const string PositionMapIDKey = "MID";

        public const string PositionXKey = "X";

        public const string PositionYKey = "Y";

        public const string OutpostTierKey = "OT";

        public const string EnemyName = "N";

        public const string Plundered = "PLUNDERED";

        public const string Abandoned = "ABANDONED";

        public const string Lost = "LOST";



    }

}
