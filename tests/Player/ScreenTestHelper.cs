using System.Reflection;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;

namespace Tests.Player
{
    internal static class ScreenTestHelper
    {
        /// <summary>
        /// The started program with the canvas that holds the screen layers.
        /// </summary>
        public static IInjectionBinder StartWithCanvas()
        {
            EngineLoop.Reset();
            var root = new GameObject("GameStrangeContextView");
            var contextView = root.AddComponent<GameStrangeContextView>();
            new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
            EngineLoop.RunFrame();
            IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
            if (binder.GetBinding<LockSystemModel>() == null)
                binder.Bind<LockSystemModel>().ToSingleton();
            // Screens wait for the sprite provider, which the asset bundles would bring.
            Singleton<SpriteProvider>.CreateInstance();
            return binder;
        }

        /// <summary>
        /// The screen's prefab as the asset bundles would give it: the view with a blank object
        /// for each of its serialized references (their own references left empty).
        /// </summary>
        public static GameObject Prefab<T>(string assetId) where T : Component
        {
            GameObject prefab = Resources.Load<GameObject>(assetId);
            Component view = prefab.GetComponent<T>() ?? prefab.AddComponent<T>();
            for (System.Type type = typeof(T); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(view) != null || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null))
                        continue;
                    var child = new GameObject(field.Name);
                    child.transform.SetParent(prefab.transform, false);
                    if (field.FieldType == typeof(GameObject))
                        field.SetValue(view, child);
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                        field.SetValue(view, child.AddComponent(field.FieldType));
                }
            }
            return prefab;
        }

        /// <summary>
        /// The opened screen: the copy of the prefab.
        /// </summary>
        public static T Opened<T>(GameObject prefab) where T : Component
        {
            foreach (T found in Object.FindObjectsOfType<T>())
                if (found.gameObject != prefab) return found;
            return null;
        }

        public static TField Field<TField>(object view, string name)
        {
            return (TField)view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }
    }
}
