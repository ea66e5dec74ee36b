// Stand-in for the Nanigans ad-tracking module (Core.Nanigans): its settings, one shared instance
// that the init command fills with the environment's ids.
namespace Core.Nanigans
{
    public class CoreNanigansSettings
    {
        private static CoreNanigansSettings instance;

        public static CoreNanigansSettings Instance
        {
            get { return instance ?? (instance = new CoreNanigansSettings()); }
        }

        public string FacebookAppId { get; set; }
        public int NanigansAppId { get; set; }
    }
}
