/*
 * Camera status reader: the entry camera position, the visible rectangle, and a call to reset the
 * model.
 */
using UnityEngine;

using com.elroria.warlands.utils.helpers;



namespace com.elroria.warlands.gameplay.worldmap

{

    public interface IWorldMapCameraStatusModelReader

    {

        IntVector2 EntryCameraPosition { get; }

        void ResetModel();


        Rect VisibleRect { get; }

    }

}
