using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;

namespace com.elroria.warlands.messages.vo
{
    /// <summary>
    /// A trading mail, with the resources that were sent.
    /// </summary>
    public class TradingMessageVO : MessageVO
    {
        public TradingMessageVO()
        {
            Resources = new List<CostEntryVO>();
        }

        public List<CostEntryVO> Resources { get; set; }
    }
}
