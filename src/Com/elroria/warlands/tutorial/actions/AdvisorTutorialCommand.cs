/*
 * Tutorial action that shows the advisor: the payload must be an AdvisorVO, which gets the
 * player's faction index before being dispatched on ShowAdvisorSignal.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.gameplay.factions.model;

namespace com.elroria.warlands.tutorial.actions
{
    public class AdvisorTutorialCommand : ATutorialCommand
    {
        [Inject]
        public ShowAdvisorSignal ShowAdvisorSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader{ private get; set; }

        [Inject]
        public FactionsModel FactionsModel{ private get; set; }

        private AdvisorVO advisorConfig;

        public override void ParseInput(object payload)
        {
            advisorConfig = (AdvisorVO)payload;
            // The faction index is looked up from the player's own faction entity id when the
            // payload is parsed, replacing any index the payload carried.
            advisorConfig.FactionIndex = FactionsModel.GetFactionArrayIndex( GameEntityModelReader.OwnFaction.GameEntityToken.EntityId );
        }

        public override void ExecuteAction()
        {
            ShowAdvisorSignal.Dispatch(advisorConfig);
        }
    }
}
