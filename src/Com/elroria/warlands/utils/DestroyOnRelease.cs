/*
 * Destroys its own GameObject as soon as the component wakes.
 */
using UnityEngine;

namespace com.elroria.warlands.utils
{
	public class DestroyOnRelease : MonoBehaviour
	{
		private void Awake()
		{
			Destroy(gameObject);
		}
	}
}
