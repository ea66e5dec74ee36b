/*
 * A buffing behaviour extended with timing and origin: start and end seconds, a source name, scope
 * ids, a client flag, a buff id and an infinite check.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
    public interface IBuff : IBuffingBehaviour
    {
        bool IsClientBuff { get; set; }

        int BuffId { get; set; }

        int StartsInSeconds { get; set; }

        int EndingInSeconds { get; set; }

        string SourceName { get; set; }

        List<int> ScopeIds { get; set; }

        bool IsInfinite();
    }
}
