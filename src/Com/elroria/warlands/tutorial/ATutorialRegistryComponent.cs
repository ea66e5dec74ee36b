/*
 * Base class for scene elements that tutorials can point at. Start registers the element when
 * autoSave is set, and OnDestroy unregisters it only if it is still registered. Subclasses must
 * supply ElementTransform and override SaveToModel and RemoveFromModel, calling the base so the
 * isRegistered flag stays accurate.
 */
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	public abstract class ATutorialRegistryComponent : MonoBehaviour
	{
		[SerializeField] 
		protected bool autoSave = true;

		[SerializeField]
		protected Vector2 size;

		public abstract Transform ElementTransform { get; }

		/// <summary>
		/// Caches gameObject after the first read of Object.
		/// </summary>
		protected GameObject go;
		string customName;
		bool isRegistered;


		protected void Start()
		{
			if (autoSave)
			{
				SaveToModel();
			}
		}


		protected void OnDestroy()
		{
			// Guards against unregistering an element that was never registered or was already
			// removed.
			if (isRegistered)
			{
				RemoveFromModel();
			}
		}


		/// <summary>
		/// Base version only marks the element as registered; overrides add the real model work.
		/// </summary>
		public virtual void SaveToModel()
		{
			isRegistered = true;
		}


		public virtual void RemoveFromModel()
		{
			isRegistered = false;
		}


		public GameObject Object
		{
			get
			{
				if (go == null)
				{
					go = gameObject;
				}

				return go;
			}
		}


		public string Name
		{
			get
			{
				 // A null or empty custom name falls back to the GameObject's name.
				 return string.IsNullOrEmpty(customName)? gameObject.name: customName;
			}

			set
			{
				customName = value;
			}
		}


		public Vector3 Position
		{
			get 
			{
				return ElementTransform.position;
			}
		}


		public Vector2 LocalPosition
		{
			get 
			{
				// Converting to Vector2 drops the z coordinate of the local position.
				return ElementTransform.localPosition;
			}
		}


		/// <summary>
		/// Returns the serialized size if set; otherwise a 200 by 200 default.
		/// </summary>
		public virtual Vector2 GetSize()
		{
			if (size != Vector2.zero)
			{
				return size;
			}

			return new Vector2(200, 200);
		}
	}
}
