/*
 * Activates at most one GameObject of a list, the one at CurrentObjectIndex, and deactivates the
 * rest, in edit mode as well as play mode. An empty list is filled from the direct children on
 * Awake. It is refilled when the children change if refreshWhenChildrenChange is set. Next,
 * Previous and Show all wrap the index at the ends.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.utils
{
    [ExecuteInEditMode]
    public class ObjectSwitcherComponent : MonoBehaviour
    {

		[SerializeField]
		private List<GameObject> objects;
		
		[SerializeField]
		private bool refreshWhenChildrenChange = true;

        public int CurrentObjectIndex
        {
            get;
            private set;
        }

        public int Variations { 
			get { 
				if(objects != null) {
					return objects.Count;
				} else {
					return 0;
				}
			}
		}
		
		private void Awake()
		{
			Setup();
		}

		private void Setup()
		{
			if(objects == null) {
				objects = new List<GameObject>();
			}
			// A serialized list that already has entries is kept as it is; only an empty list is
			// rebuilt from the children.
			if (objects.Count == 0) {
				RefreshObjects();
			}
		}

		public void Next()
		{
			Iterate(1);
			Refresh();
		}

		public void Previous()
		{
			Iterate(-1);
			Refresh();
		}

        public void Show(int index)
        {
            SetIndex(index);
            Refresh();
        }


		private void OnTransformChildrenChanged()
		{
			if (refreshWhenChildrenChange) {
				RefreshObjects();
				SetIndex(CurrentObjectIndex);
				Refresh();
			}
		}
		
		public void RefreshObjects()
		{
			objects.Clear();
			foreach(Transform t in transform)
			{
				objects.Add(t.gameObject);
			}
		}
		
		public void Refresh()
		{
			bool hasForcedRefresh = false;
			for(int i = 0; i < objects.Count; i ++)
			{
				// Unity makes destroyed objects compare equal to null. Finding one rebuilds the
				// list after this pass, so the new list is only activated on the next Refresh.
				if (objects[i] == null) {
					hasForcedRefresh = true;
				} else {
					objects[i].gameObject.SetActive(i == CurrentObjectIndex);
				}
			}
			if (hasForcedRefresh) {
				RefreshObjects();
			}
		}
		
		private void Iterate(int offset)
		{
			SetIndex(CurrentObjectIndex+offset);
		}
		
		private void SetIndex(int index)
		{
			// With 3 objects, 3 wraps to 0 and -1 wraps to 2; with no objects every index becomes
			// 0.
			if (index > objects.Count-1)
			{
				index = 0;
			}
			if (index<0)
			{
				if (objects.Count > 0) {
					index = objects.Count-1;
				} else {
					index = 0;
				}
			}
			CurrentObjectIndex = index;
		}
	}
}
