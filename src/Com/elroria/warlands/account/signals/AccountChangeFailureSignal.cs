using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// AccountLoginChangeResponseCommand dispatches this with the server status code when an account
    /// change fails.
    /// </summary>
    public class AccountChangeFailureSignal : Signal<DataStatusCodeNetwork.DataStatusCodeType>
    {
    }
}
