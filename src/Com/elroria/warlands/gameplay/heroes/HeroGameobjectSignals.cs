/*
 * Callback signature that receives a hero's Unity GameObject.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    public delegate void HeroGameobjectCallback(GameObject gameobject);
}
