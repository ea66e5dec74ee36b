/*
 * Component that exposes an inspector-assigned array of UI elements through an indexer;
 * out-of-range indexes throw, as array access does.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.uiSystem
{
	public abstract class AUIElementsWrapper<T> : MonoBehaviour where T : UIBehaviour
	{
		[SerializeField] private T[] fields;

		public T this[int index]
		{
			get {return fields[index];}
			set { fields[index] = value;}
		}
	}
}
