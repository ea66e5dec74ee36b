/*
 * Event handler signature that receives one HeroVO.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	public delegate void HeroVOEventHandler(HeroVO heroVO);
}
