using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using UnityEngine;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.uiWidgets.UIHelpers;

namespace com.elroria.warlands.uiWidgets
{
	/// <summary>
	/// The draggable controler can generate a set of slots (UIDragSlots) where UIDraggables can be placed.
	/// </summary>
	public class UIDraggablesControl : MonoBehaviour
	{
		
		#region serialized fields
		
		/// <summary>
		/// Number of slots to generate.
		/// </summary>
		[SerializeField] private int nSlots;
		
		/// <summary>
		/// Name of the prefab to instantiate as slot (AssetBundle).
		/// </summary>
		[SerializeField] private string slotPrefabName;

		#endregion

		
		private List<UIHelpers.UIDragSlot> slots;
		private GameObject slotPrefab;

		
		public void Awake()
		{
			// The slot list exists only after Awake, so generating or destroying slots earlier
			// throws.
			slots = new List<UIHelpers.UIDragSlot>();
		}

		/// <summary>
		/// Generates the slots, based on variables set in scene or script.
		/// </summary>
		/// <param name="Prefab">Used to provide a prefab from a source other than the asset bundle.</param>
		public void GenerateSlots(GameObject Prefab = null)
		{
			if (Prefab != null)
			{
				slotPrefab = Prefab;
			}
			// Without a prefab, generation is deferred: the asset request calls back into
			// SlotPrefabRetrieved, which runs this method again.
			if (slotPrefab == null)
			{
				//Request Slot asset
				AssetProvider.Instance.GetAsset(slotPrefabName,
					new RetrieveAssetFromAssetBundleDelegate<GameObject>(SlotPrefabRetrieved));
			}
			else
				//Fill missing slots
			{
				// Counts from the existing slots, so repeated calls only add missing ones and
				// never remove; see DestroyExcessSlots.
				for (var i = slots.Count; i < nSlots; ++i)
				{
					AddSlot();
				}
			}
		}

		/// <summary>
		/// Generates the slots, with the provided variables in function call.
		/// </summary>
		/// <param name="newNSlots">Number of slots to generate.</param>
		/// <param name="prefab">Used to provide a prefab from a source other than the asset bundle.</param>
		public void GenerateSlots(int newNSlots, GameObject prefab = null)
		{
			nSlots = newNSlots;
			GenerateSlots(prefab);
		}

		private void SlotPrefabRetrieved(GameObject prefab)
		{
			slotPrefab = prefab;
			// Runs again now that the prefab is cached, so the fill branch is taken.
			GenerateSlots();
		}

		
		/// <summary>
		/// Returns the content of the slot with the given index.
		/// </summary>
		/// <returns>The slot content.</returns>
		/// <param name="slotIdx">Slot index.</param>
		public GameObject GetSlotContent(int slotIdx)
		{
			return slots[slotIdx].ObjectInSlot;
		}

		/// <summary>
		/// Adds a new slot to the controler.
		/// </summary>
		public void AddSlot()
		{
			// The prefab root must carry a UIDragSlot; otherwise GetComponent returns null and the
			// next lines throw.
			var newSlot = Instantiate(slotPrefab).GetComponent<UIDragSlot>();
			slots.Add(newSlot);
			newSlot.transform.SetParent(transform);
			// Reset after parenting so every new slot starts at the container origin.
			newSlot.transform.localPosition = Vector3.zero;
		}
		
		/// <summary>
		/// Destroys all draggables inside slots.
		/// </summary>
		public void DestroySlotsContent()
		{
			foreach (var s in slots)
			{
				// Only the contents go; the slots stay in the list. Unity destroys objects at the
				// end of the frame.
				Destroy(s.ObjectInSlot);
			}
		}

		/// <summary>
		/// Destroys all slots and draggables inside them.
		/// </summary>
		public void DestroySlots()
		{
			foreach (var s in slots)
			{
				// Skips slots whose objects were already destroyed.
				if (s != null)
				{
					Destroy(s.gameObject);
				}
			}
		
			slots.Clear();
		}

		

		/// <summary>
		/// Destroys all slots above nSlots (setted in the inspector or with the GenerateSlots(int newNSlots,GameObject prefab) method).
		/// </summary>
		public void DestroyExcessSlots()
		{		
			if (slots.Count > nSlots)
			{
				for (var i = nSlots; i < slots.Count; ++i)
				{
					if (slots[i] != null)
					{
						Destroy(slots[i].gameObject);
					}
				}
			
				// Trims the list after destroying, so it again holds exactly nSlots entries.
				slots.RemoveRange(nSlots,slots.Count - nSlots);
		
			}
		}

	}
}
