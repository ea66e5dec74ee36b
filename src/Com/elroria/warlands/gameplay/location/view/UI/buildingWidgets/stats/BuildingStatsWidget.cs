/*
 * Lists BuildingStatsEntry rows for a list of VOs, reusing spawned clones of a hidden template and
 * hiding any extra rows.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats
{
    /// <summary>
    /// Widget holding one or more text labels
    /// </summary>
    public class BuildingStatsWidget : MonoBehaviour
    {
        [SerializeField]
        BuildingStatsEntry templateEntry;

        Transform selfTransform;

        readonly List<BuildingStatsEntry> spawnedEntries = new List<BuildingStatsEntry>();

        protected void Awake()
        {
            templateEntry.gameObject.SetActive(false);
            // The cached transform is the parent for spawned rows, so Awake must run before the
            // first SetData that spawns one.
            selfTransform = this.transform;
        }

        public void SetData(List<BuildingStatsEntryVO> entriesToShow)
        {
            // display entries
            int entriesToShowCount = 0;
            for (int i = 0; i < entriesToShow.Count; i++)
            {
                BuildingStatsEntryVO vo = entriesToShow[i];
                // VOs with a null or empty Value are skipped and take no row, such as storage rows
                // whose buff was absent. The row index moves on only for rows that are shown.
                if (string.IsNullOrEmpty(vo.Value))
                {
                    continue;
                }

                if (entriesToShowCount >= spawnedEntries.Count)
                {
                    spawnedEntries.Add(SpawnEntry());
                }

                spawnedEntries[entriesToShowCount].SetData(vo);
                spawnedEntries[entriesToShowCount].gameObject.SetActive(true);

                entriesToShowCount++;
            }

            // disable unnecessary ones
            for (int i = entriesToShowCount; i < spawnedEntries.Count; i++)
            {
                spawnedEntries[i].gameObject.SetActive(false);
            }
        }

        private BuildingStatsEntry SpawnEntry()
        {
            // The clone copies the inactive template, so it stays hidden until SetData activates
            // it.
            BuildingStatsEntry newEntry = Instantiate(templateEntry);
            newEntry.transform.SetParent(selfTransform, false);
            return newEntry;
        }
    }
}
