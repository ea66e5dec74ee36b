/*
 * Each call destroys the Text copies it made the last time, then makes one new copy of the hidden
 * template per parent. It checks parents the same way ResearchItemLockUpdater does: each parent's
 * level against the next level's RequiredResearchesFromParents.
 */
using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.research;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    /// <summary>
    /// Lists what a locked research waits for: one entry per parent research, named after it and
    /// marked when the parent has reached the level that the research's next level requires.
    /// </summary>
    public class ResearchRequirementListComponent : MonoBehaviour
    {
        [SerializeField] private Text entryTemplate;
        [SerializeField] private Color fulfilledColor = Color.white;
        [SerializeField] private Color missingColor = Color.red;

        private readonly List<Text> entries = new List<Text>();

        public void UpdateRequirements(ResearchVO researchVO, ResearchModel model)
        {
            // Old copies are destroyed before the template check, so even a missing template never
            // leaves stale entries.
            foreach (Text entry in entries)
            {
                Destroy(entry.gameObject);
            }

            entries.Clear();
            if (entryTemplate == null)
            {
                return;
            }

            // The template stays hidden and each copy is placed beside it under the same parent.
            entryTemplate.gameObject.SetActive(false);
            var nextLevel = researchVO.GetNextLevel();
            // At the last level there is no next level, so the requirement is 0 and every parent
            // counts as fulfilled.
            int requiredLevel = nextLevel != null ? nextLevel.RequiredResearchesFromParents : 0;

            foreach (ResearchVO parent in researchVO.Parents)
            {
                Text entry = Instantiate(entryTemplate);
                entry.transform.SetParent(entryTemplate.transform.parent, false);
                entry.text = Localize.Text(parent.GetActiveLevel().ResearchID.ToString());
                // With a requirement of 3, a parent at level 2 gets missingColor and one at level
                // 3 gets fulfilledColor.
                entry.color = parent.GetResearchLevel() >= requiredLevel ? fulfilledColor : missingColor;
                entry.gameObject.SetActive(true);
                entries.Add(entry);
            }
        }
    }
}
