using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// An accepted start makes the level's research the running alliance research, finishing in
    /// the reply's seconds, and tells the research views.
    /// </summary>
    public class ResearchStartResponseCommand : AGameServerMessageCommand<ResponseResearchStartNetwork>
    {
        [Inject]
        public ResearchModel ResearchModel { private get; set; }

        [Inject]
        public ResearchUpdatedSignal ResearchUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }
            ResearchVO research = ResearchModel.StartResearch(ResearchType.alliance, MessageObject.ResearchLevelXmlId, MessageObject.ActiveResearchEndTimeInSeconds);
            if (research != null)
            {
                ResearchUpdatedSignal.Dispatch(research);
            }
        }
    }
}
