using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Runs coroutines for objects that are no MonoBehaviour (commands, or views that may be
	/// switched off meanwhile) on one hidden object that lives for the whole run.
	/// </summary>
	public static class CoroutineHelper
	{
		private static CoroutineRunner runner;

		public static Coroutine StartCoroutine(IEnumerator routine)
		{
			if (runner == null)
			{
				GameObject runnerObject = new GameObject("CoroutineHelper");
				Object.DontDestroyOnLoad(runnerObject);
				runner = runnerObject.AddComponent<CoroutineRunner>();
			}
			return runner.StartCoroutine(routine);
		}

		private class CoroutineRunner : MonoBehaviour
		{
		}
	}
}
