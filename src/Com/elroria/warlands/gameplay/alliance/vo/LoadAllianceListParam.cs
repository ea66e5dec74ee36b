using com.elroria.warlands.gameplay.alliance.signals;

namespace com.elroria.warlands.gameplay.alliance.vo
{
    /// <summary>
    /// Which alliance's member list to load, and how.
    /// </summary>
    public class LoadAllianceListParam
    {
        public LoadAllianceListParam(int allianceId, MemberListLoadMode loadMode)
        {
            AllianceId = allianceId;
            LoadMode = loadMode;
        }

        public int AllianceId { get; private set; }

        public MemberListLoadMode LoadMode { get; private set; }
    }
}
