using System.Collections;
using UnityEngine;

namespace Core.Commons.Util
{
    /// <summary>
    /// Runs coroutines for classes that are not components, on one object that lives across scene
    /// loads and is made on first use.
    /// </summary>
    public class CoroutineHelper : MonoBehaviour
    {
        private static CoroutineHelper instance;

        public static CoroutineHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject host = new GameObject("CoreCoroutineHelper");
                    DontDestroyOnLoad(host);
                    instance = host.AddComponent<CoroutineHelper>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Starts the routine after the given number of seconds.
        /// </summary>
        public Coroutine DelayedCall(float delayInSeconds, IEnumerator routine)
        {
            return StartCoroutine(StartAfter(delayInSeconds, routine));
        }

        private IEnumerator StartAfter(float delayInSeconds, IEnumerator routine)
        {
            yield return new WaitForSeconds(delayInSeconds);
            StartCoroutine(routine);
        }
    }
}
