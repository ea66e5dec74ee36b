/*
 * Object manager contract that takes a parent Transform.
 */
using UnityEngine;



namespace com.elroria.warlands.gameplay.worldmap

{
    public interface IWorldMapGOManager

    {

        void SetParent(Transform parentTransform);



    }

}
