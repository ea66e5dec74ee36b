using UnityEngine;

namespace Core.Commons.Util
{
    /// <summary>
    /// Loads settings assets of the core modules from the resources by name.
    /// </summary>
    public static class ScriptableObjectUtil
    {
        /// <summary>
        /// The asset of type T named resourceName, or null when there is none.
        /// </summary>
        public static T Get<T>(string resourceName) where T : ScriptableObject
        {
            return Resources.Load<T>(resourceName);
        }
    }
}
