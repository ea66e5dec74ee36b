/*
 * Shows a variable number of CostEntry rows under its own transform by pooling clones of a hidden
 * template. Each SetData overload first sizes the pool with CreateEntries, which activates exactly
 * as many entries as there are items and hides the rest, then hands item i to entry i. Entries are
 * reused across calls and never destroyed.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.location.vos;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs
{
    /// <summary>
    /// Widget holding one or more cost entries.
    /// </summary>
    public class ResourcesWidget : MonoBehaviour
    {
        [SerializeField]
        CostEntry entryTemplate;

        readonly List<CostEntry> spawnedEntries = new List<CostEntry>();

        /// <summary>
        /// The template stays inactive so it never shows as a row itself; clones are activated one
        /// by one.
        /// </summary>
        public void Awake()
        {
            entryTemplate.gameObject.SetActive(false);
        }

        public void SetData(List<CostEntryVO> dataVos, float costMultiplier = 1)
        {
            CreateEntries(dataVos.Count);

            for (int i = 0; i < dataVos.Count; i++)
            {
                spawnedEntries[i].SetData(dataVos[i], costMultiplier);
            }
        }

        public void SetData(List<ICostXMLNodeVO> dataVos, float costMultiplier = 1, ResourcesVO resourcesToCompare = null)
        {
            CreateEntries(dataVos.Count);

            for (int i = 0; i < dataVos.Count; i++)
            {
                spawnedEntries[i].SetData(dataVos[i], costMultiplier, resourcesToCompare);
            }
        }

        public void SetData(Dictionary<int, int> resources)
        {
            CreateEntries(resources.Count);

            int i = 0;
            // Rows follow the dictionary's enumeration order.
            foreach (var resource in resources)
            {
                spawnedEntries[i].SetData(resource.Key, resource.Value);
                i++;
            }
        }

        private void CreateEntries(int ammount)
        {
            // display entries
            int entriesToShow = 0;
            for (int i = 0; i < ammount; i++)
            {
                // The pool only grows: a call with 3 items and then one with 1 leaves three
                // entries, two of them hidden.
                if (entriesToShow >= spawnedEntries.Count)
                {
                    spawnedEntries.Add(CreateEntry());
                }
                spawnedEntries[entriesToShow].gameObject.SetActive(true);

                entriesToShow++;
            }

            // disable unnecessary ones
            for (int i = entriesToShow; i < spawnedEntries.Count; i++)
            {
                spawnedEntries[i].gameObject.SetActive(false);
            }
        }

        private CostEntry CreateEntry()
        {
            Transform selfTransform = this.transform;
            CostEntry newEntry = Instantiate(entryTemplate);
            // Passing false keeps the clone's local layout values instead of its world position
            // when it is reparented.
            newEntry.transform.SetParent(selfTransform, false);
            newEntry.gameObject.SetActive(true);
            return newEntry;
        }
    }
}
