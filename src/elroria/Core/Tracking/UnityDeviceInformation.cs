namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Tracking event record (event id in UnityDeviceInformationConstants), carried by the delayed tracking
    /// signal until it can be sent; no caller reads or fills its fields yet.
    /// </summary>
    public class UnityDeviceInformation
    {
    }
}
