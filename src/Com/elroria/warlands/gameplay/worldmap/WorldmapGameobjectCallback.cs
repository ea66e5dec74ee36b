/*
 * Callback signature that receives a list of world map GameObjects.
 */
using System.Collections.Generic;

using UnityEngine;



namespace com.elroria.warlands.gameplay.worldmap

{
    public delegate void WorldmapGameobjectCallback(List<GameObject> gameobject);

}
