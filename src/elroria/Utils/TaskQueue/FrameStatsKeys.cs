namespace Elroria.Utils.TaskQueue
{
    /// <summary>
    /// Cost type keys of the unit stats that the dialogs read, as the balancing data names them.
    /// </summary>
    public static class FrameStatsKeys
    {
        public const string COST_TYPE_RECRUITING = "recruiting";
    }
}
