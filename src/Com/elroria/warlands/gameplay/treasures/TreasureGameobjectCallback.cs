/*
 * Callback signature that receives one treasure GameObject.
 */
using UnityEngine;



namespace com.elroria.warlands.gameplay.treasures

{

    public delegate void TreasureGameobjectCallback(GameObject gameobject);

}
