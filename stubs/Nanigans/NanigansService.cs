// Stand-in for the Nanigans ad-tracking module (Core.Nanigans): an ad tracker that sends nothing.
namespace Core.Nanigans
{
    public class NanigansService : INanigansService
    {
        public void Init()
        {
        }

        public void SetUserId(string userId)
        {
        }

        public void TrackAppLaunch(string value)
        {
        }
    }
}
