/*
 * Callback signature that receives a castle's Unity GameObject.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.castle.signals
{
    public delegate void CastleGameobjectCallback(GameObject gameobject);
}
