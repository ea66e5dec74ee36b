/*
 * Forces audio components to implement Awake, OnEnable and OnDisable.
 */
using UnityEngine;

namespace com.elroria.warlands.audio.components
{
	public abstract class AAudioComponent : MonoBehaviour
	{
		protected abstract void Awake ();

		protected abstract void OnEnable ();

		protected abstract void OnDisable ();
	}
}
