/*
 * Plain settings for one web service call: URL, timeout and retry limit, with no logic.
 */
namespace com.elroria.warlands.gameServer.model
{
    public class WorldAssignmentWebserviceModel
    {
        public WorldAssignmentWebserviceModel()
        {
        }

        public string Url { get; set; }

        public float Timeout { get; set; }

        public byte MaxRetryCount { get; set; }
    }
}
