using System.Collections.Generic;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// The scene and UI elements the tutorial can point at, by name. An element of a screen is kept
    /// under its screen key (GetScreenKey), so names need only be unique per screen.
    /// Components register themselves through Instance, which Init sets.
    /// </summary>
    public class TutorialRegistryComponentsModel : ITutorialRegistryComponentsModelReader
    {
        private readonly Dictionary<string, ATutorialRegistryComponent> components = new Dictionary<string, ATutorialRegistryComponent>();
        private readonly Dictionary<ScreenIdentifier, List<string>> screenKeys = new Dictionary<ScreenIdentifier, List<string>>();

        public static TutorialRegistryComponentsModel Instance { get; private set; }

        public void Init()
        {
            Instance = this;
        }

        public static string GetScreenKey(ScreenIdentifier screenIdentifier, string componentName)
        {
            return screenIdentifier.AssetId + "/" + screenIdentifier.UniqueId + "/" + componentName;
        }

        /// <summary>
        /// A component registered again under the same key replaces the earlier one.
        /// </summary>
        public void AddScreenComponent(ATutorialRegistryComponent component, ScreenIdentifier screenIdentifier)
        {
            string key = GetScreenKey(screenIdentifier, component.Name);
            components[key] = component;

            List<string> keys;
            if (!screenKeys.TryGetValue(screenIdentifier, out keys))
            {
                keys = new List<string>();
                screenKeys.Add(screenIdentifier, keys);
            }
            if (!keys.Contains(key))
            {
                keys.Add(key);
            }
        }

        /// <summary>
        /// A scene object is kept under its name alone; a later one of the same name replaces it.
        /// </summary>
        public void Add(ATutorialRegistryComponent component)
        {
            components[component.Name] = component;
        }

        /// <summary>
        /// Removes the scene object only if it is the one registered under its name.
        /// </summary>
        public void Remove(ATutorialRegistryComponent component)
        {
            ATutorialRegistryComponent registered;
            if (components.TryGetValue(component.Name, out registered) && registered == component)
            {
                components.Remove(component.Name);
            }
        }

        /// <summary>
        /// Removes the component only if it is the one registered under its key.
        /// </summary>
        public void Remove(ATutorialRegistryComponent component, ScreenIdentifier screenIdentifier)
        {
            string key = GetScreenKey(screenIdentifier, component.Name);
            ATutorialRegistryComponent registered;
            if (components.TryGetValue(key, out registered) && registered == component)
            {
                components.Remove(key);
                List<string> keys;
                if (screenKeys.TryGetValue(screenIdentifier, out keys))
                {
                    keys.Remove(key);
                }
            }
        }

        public void RemoveScreenComponents(ScreenIdentifier screenIdentifier)
        {
            List<string> keys;
            if (screenKeys.TryGetValue(screenIdentifier, out keys))
            {
                foreach (string key in keys)
                {
                    components.Remove(key);
                }
                screenKeys.Remove(screenIdentifier);
            }
        }

        public ATutorialRegistryComponent Get(string componentName)
        {
            ATutorialRegistryComponent component;
            components.TryGetValue(componentName, out component);
            return component;
        }

        public ATutorialRegistryComponent GetScreenComponent(ScreenIdentifier screenIdentifier, string componentName)
        {
            return Get(GetScreenKey(screenIdentifier, componentName));
        }

        /// <summary>
        /// False also for a component that was destroyed without being removed.
        /// </summary>
        public bool IsComponentRegistered(string componentName)
        {
            return Get(componentName) != null;
        }
    }
}
