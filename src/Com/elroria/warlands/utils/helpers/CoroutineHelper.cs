using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.utils.helpers
{
    /// <summary>
    /// Starts coroutines for classes that are not components (commands, models), on the one
    /// object that lives across scene loads.
    /// </summary>
    public static class CoroutineHelper
    {
        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            return Core.Commons.Util.CoroutineHelper.Instance.StartCoroutine(routine);
        }
    }
}
