// Stand-in for the Nanigans ad-tracking module (Core.Nanigans): the service that the tracking
// commands initialise and report the registration to.
namespace Core.Nanigans
{
    public interface INanigansService
    {
        void Init();
        void SetUserId(string userId);
        void TrackAppLaunch(string value);
    }
}
