/*
 * Drives every ObjectSwitcherComponent below this object, inactive ones included, with one shared
 * index so they switch in step. FetchAll collects the switchers and sets maxIndex to the largest
 * Variations count minus one. Next and Previous wrap within 0 to maxIndex and then call Show on
 * each switcher, which applies its own wrap.
 */
using UnityEngine;

namespace com.elroria.warlands.utils
{
    [ExecuteInEditMode]
    public class ObjectSwitcherGroupController : MonoBehaviour
    {
        public int CurrentIndex { get; private set; }

        private ObjectSwitcherComponent[] switchers;
        private int maxIndex = 0;
        
        private void Start()
        {
            FetchAll();
        }
        
        /// <summary>
        /// A child change collects the switchers again before the current index is reapplied.
        /// </summary>
        void OnTransformChildrenChanged()
        {
            RefreshAll();
        }
        
        public void RefreshAll()
        {
            FetchAll();
            RefreshVisibility();
        }
        
        private void FetchAll()
        {
            maxIndex = 0;
            switchers = gameObject.GetComponentsInChildren<ObjectSwitcherComponent>(true);
            for(int i = 0; i < switchers.Length; i++)
            {
                if(switchers[i].Variations > maxIndex)
                {
                   maxIndex = switchers[i].Variations; 
                }
            }
            // With switchers of 3 and 5 objects, maxIndex is 4. Showing index 4 on the 3-object
            // switcher wraps there to 0.
            if(maxIndex > 0)
            {
                maxIndex--;
            }
        }
        
        public void Next()
        {
            SetIndex(CurrentIndex+1);
            RefreshVisibility();
        }
        
        public void Previous()
        {
            SetIndex(CurrentIndex - 1);
            RefreshVisibility();
        }
        
        private void RefreshVisibility()
        {
            for(int i = 0; i < switchers.Length; i++)
            {
                switchers[i].Show(CurrentIndex);
            }
        }
        
        private void SetIndex(int index)
        {
            if(index > maxIndex) {
                index = 0;
            }
            if(index < 0) {
                index = maxIndex;
            }
            CurrentIndex = index;
        }
    }
}
