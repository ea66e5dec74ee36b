/*
 * A serializable map from world-map object types to sprites, built on ASerializableDictionary with
 * no members of its own.
 */
using com.elroria.warlands.utils;
using UnityEngine;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.player.utils
{
    [System.Serializable]
    public class WorldmapObjectTypeDictionary : ASerializableDictionary<DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType, Sprite>
    {
    }
}
