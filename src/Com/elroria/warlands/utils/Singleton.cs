/*
 * Keeps one persistent instance of component T. CreateInstance adds T to a new GameObject if none
 * exists. Awake destroys any later duplicate, and detaches the first from its parent so
 * DontDestroyOnLoad, which needs a root object, keeps it across scene loads.
 */
using UnityEngine;

namespace com.elroria.warlands.utils
{
	public class Singleton<T> : MonoBehaviour where T : Component
	{
		private static T instance;
		
		public static T Instance
		{
			get
			{
				return instance;
			}
			set
			{
				instance = value;
			}
		}
		
		public static void CreateInstance()
		{
			if(!instance)
			{
				var go = new GameObject(typeof(T).Name);
				instance = go.AddComponent<T>();
			}
		}
		
		protected virtual void Awake()
		{
			transform.parent = null;

			if(instance != null && instance != this as T)
			{
				Destroy(gameObject);
			}
			else
			{
				Instance = this as T;
				DontDestroyOnLoad(this);
			}
		}

		protected virtual void Start()
		{
		}
	}
}
