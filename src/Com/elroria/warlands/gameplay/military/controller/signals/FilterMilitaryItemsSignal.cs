using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
    /// <summary>
    /// Dispatched when you press the NEXT/PREV button on the item filter
    /// </summary>
    public class FilterMilitaryItemsSignal : Signal<ItemNavigatorButtonType>
    {
    }
}
