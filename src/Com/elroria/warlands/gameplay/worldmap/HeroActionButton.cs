/*
 * A ring menu button typed by the HeroActionButtonType enum that adds no members of its own.
 */
using com.elroria.warlands.ringMenu;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class HeroActionButton : AUIRingMenuButton<HeroActionButtonType>
    {
        
    }
}
