/*
 * StrangeIoC signal carrying an IntVector2 position, an expansion direction and a 32-bit integer.
 */
using System;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.utils.helpers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.request
{
	public class AddExpansionRequestSignal : Signal<IntVector2, ExpansionDirection, Int32>
    {
    }
}
