/*
 * A Strange IoC signal whose dispatch passes listeners one AttackFromAfarVO.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class AttackFromAfarSignal : strange.extensions.signal.impl.Signal<AttackFromAfarVO>
    {
    }
}
