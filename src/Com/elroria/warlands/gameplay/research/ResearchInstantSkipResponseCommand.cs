/*
 * Handles the instant-skip reply: only an OK status changes anything, and then the alliance
 * research that owns the reply's level reaches that level and the views are told.
 */
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// An accepted instant skip gives the research the reply's level at once and tells the
    /// research views.
    /// </summary>
    public class ResearchInstantSkipResponseCommand : AGameServerMessageCommand<ResponseResearchInstantSkipNetwork>
    {
        [Inject]
        public ResearchModel ResearchModel { private get; set; }

        [Inject]
        public ResearchUpdatedSignal ResearchUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            // Any other status leaves the model as it was and dispatches nothing.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }
            // Clears the running alliance entry only when it holds this same research; an unknown
            // level id gives null and no signal.
            ResearchVO research = ResearchModel.FinishResearch(ResearchType.alliance, MessageObject.ResearchLevelXmlId);
            if (research != null)
            {
                ResearchUpdatedSignal.Dispatch(research);
            }
        }
    }
}
