/*
 * Contract for components that receive a Unity asset, set up by string id, optionally requested at
 * once.
 */
using UnityEngine;

namespace com.elroria.warlands.assetprovider {
    public interface IAssetProvidable<T> where T : Object {
        void OnAssetLoaded(T asset);
        void Setup(string assetId, bool requestImmediately = false);
        void RequestAsset();
    }
}
