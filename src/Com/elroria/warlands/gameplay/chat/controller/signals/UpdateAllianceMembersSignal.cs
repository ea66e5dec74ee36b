/*
 * Triggers UpdateAllianceMembersCommand to request the alliance member list.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class UpdateAllianceMembersSignal : Signal {}
}
