/*
 * Callback signature that receives one outpost GameObject.
 */
using UnityEngine;



namespace com.elroria.warlands.gameplay.outposts

{

    public delegate void OutpostGameobjectCallback(GameObject gameobject);

}
