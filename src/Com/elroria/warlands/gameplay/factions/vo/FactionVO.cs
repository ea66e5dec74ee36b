/*
 * Holds a faction's ID and the localization text IDs built from its enum name. The name and motto
 * IDs insert the enum name as declared into a template, and the welcome text ID appends the
 * lowercase name. Example: a value named Lion gives the welcome ID teaching_welcomeFaction_lion.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.player;
using System;
using com.elroria.warlands.gameplay.factions.config;

namespace com.elroria.warlands.gameplay.factions.vo
{
    public class FactionVO
    {
        private const string FactionLocalizationNameTextID = "factions_infoDialog_name[NAME]_title";
        private const string FactionLocalizationMottoTextID = "factions_infoDialog_motto[NAME]_smallprint";
        private const string FactionLocalizationTextID = "teaching_welcomeFaction_";

        public FactionEnum FactionID;
        public string Name;
        public string WelcomeText;
        public string Description;
        public string Motto;

        public FactionVO(FactionEnum id)
        {
            string capsName = Enum.GetName(typeof(FactionEnum),id);
            string smallName = capsName.ToLower();
            FactionID = id;
            Name = FactionLocalizationNameTextID.Replace("[NAME]",capsName);
            WelcomeText = FactionLocalizationTextID + smallName;
            Description = "desctription";
            Motto = FactionLocalizationMottoTextID.Replace("[NAME]",capsName); 
        }
    }
}
