/*
 * Carries the offer whose state the network response command just changed.
 */
using com.elroria.warlands.privateOfferSystem.model.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.privateOfferSystem.signal
{
    public class PrivateOfferStateChangedSignal : Signal<PrivateOfferVO>
    {
    }
}
