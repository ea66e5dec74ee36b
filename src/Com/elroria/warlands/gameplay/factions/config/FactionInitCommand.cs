/*
 * Fills the injected FactionsModel with one FactionVO for each FactionEnum value, in the order
 * Enum.GetValues returns them (sorted by underlying value). AddFaction replaces an existing entry,
 * so running Execute again still leaves exactly one entry per faction.
 */
using System;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.factions.vo;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.startup.strange;
using UnityEngine;

namespace com.elroria.warlands.gameplay.factions.config
{
    public class FactionInitCommand : AStrangeInitCommand
    {
        [Inject]
        public FactionsModel FactionsModel { private get; set; }

        public override void Execute ()
        {
            var factionArray = Enum.GetValues(typeof(FactionEnum));

            foreach (FactionEnum factionEnumValue in factionArray)
            {
                var newfaction = new FactionVO(factionEnumValue);
                FactionsModel.AddFaction(newfaction);
            }
        }

        private void CallbackTestAff(GameObject asset)
        {
            UnityEngine.Object.Instantiate(asset);
        }
    }
}
