/*
 * Callback signature that receives one HeroComponent.
 */
namespace com.elroria.warlands.gameplay.heroes
{
    public delegate void HeroComponentCallback(HeroComponent component);
}
