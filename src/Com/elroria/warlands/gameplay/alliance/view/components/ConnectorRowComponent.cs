using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    /// <summary>
    /// Lays out connector copies between columns that hold 1 to 3 boxes.
    /// </summary>
    public class ConnectorRowComponent : MonoBehaviour
    {
        /// <summary>
        /// Array of all connectors
        /// size = 9 (one for each combination of 1 to 3 boxes on the left and on the right)
        /// </summary>
        [SerializeField]
        private GameObject[] connectors;

        /// <summary>
        /// hashtable that maps the numer of boxes for both sides to the correct connector prefab from within a scene
        /// example configurations:
        /// * | -- * = 1-1 (start value = 1, last value = 1)
        /// *      |
        ///   \ -- * = 2-3 (start value = 2, last value = 3)
        /// </summary>
        private Hashtable mapping;

        protected void Awake()
        {
            CreateMapping();
        }

        private void CreateMapping()
        {
            mapping = new Hashtable();
            int k = 0;
            // Keys run "11", "12", "13", "21" and on to "33", in the same order as the connectors
            // array, so that array needs 9 entries in this order.
            for (int i = 1; i < 4; i++)
            {
                for (int j = 1; j < 4; j++)
                {
                    mapping[i + string.Empty + j] = connectors[k++];
                }
            }
        }

        public void AddConnector(int lastItemCount, int currentItemCount)
        {
            // Counts outside 1 to 3 find no key, so the cast gives null and the Instantiate call
            // is given null.
            GameObject connectorPrefab = (GameObject)mapping[lastItemCount + string.Empty + currentItemCount];
            connectorPrefab = Instantiate(connectorPrefab);
            connectorPrefab.SetActive(true);
            connectorPrefab.transform.SetParent(transform, false);
        }

    }
}
