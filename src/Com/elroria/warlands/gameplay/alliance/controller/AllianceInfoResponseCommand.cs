using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.research;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Stores the alliance of an alliance info reply in the alliances model (its members stay as
    /// the last member list brought them) and tells the alliance views. For the own alliance it
    /// also gives the research model the alliance's finished and running researches.
    /// </summary>
    public class AllianceInfoResponseCommand : AGameServerMessageCommand<ResponseAllianceInfoNetwork>
    {
        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public ResearchModel ResearchModel { private get; set; }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Alliance == null)
            {
                return;
            }

            DataIAllianceNetwork data = MessageObject.Alliance;
            AllianceVO alliance = AlliancesModel.GetAlliance(data.AllianceId) ?? new AllianceVO { AllianceID = data.AllianceId };
            alliance.Name = data.Name;
            alliance.Description = data.PublicDescription;
            alliance.IsOpen = data.IsOpen;
            alliance.Honor = data.AllianceHonor;
            AlliancesModel.SetAlliance(alliance);

            if (GameEntityModel.OwnAlliance != null && GameEntityModel.OwnAlliance.GameEntityToken.EntityId == data.AllianceId)
            {
                foreach (int levelId in data.FinishedResearchLevelIds)
                {
                    ResearchModel.FinishResearch(ResearchType.alliance, levelId);
                }
                ResearchModel.StartResearch(ResearchType.alliance, data.ActiveResearchLevelXmlId, data.ActiveResearchEndTimeInSeconds);
            }

            AllianceDataUpdatedSignal.Dispatch(alliance.AllianceID);
        }
    }
}
