/*
 * Callback signature that receives one NPC GameObject.
 */
using UnityEngine;



namespace com.elroria.warlands.gameplay.npcs

{

    public delegate void NpcGameobjectCallback(GameObject gameobject);

}
