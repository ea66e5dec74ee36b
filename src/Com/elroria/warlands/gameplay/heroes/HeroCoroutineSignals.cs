/*
 * Handler that receives an IEnumerator, the shape Unity uses for coroutines.
 */
using System.Collections;

namespace com.elroria.warlands.gameplay.heroes
{
    public delegate void HeroCoroutineEventHandler(IEnumerator enumerator );
}
