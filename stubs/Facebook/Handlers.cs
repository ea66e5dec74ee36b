// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the callback and result handler
// interfaces that the first commit's Facebook.Unity.Mobile handlers extend. The stand-in has no
// native side that calls back, so they carry no members of their own.
namespace Facebook.Unity
{
    internal interface IFacebookCallbackHandler
    {
    }

    internal interface IFacebookResultHandler
    {
    }
}
