/*
 * Shows one stat row: a localized label keyed by TextId, the preformatted value, an optional
 * colored difference and an optional tooltip. SetData sets every part on each call, so a reused
 * row hides a previous diff it no longer has.
 */
using com.elroria.warlands.callOuts;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats
{
    public class BuildingStatsEntry : MonoBehaviour
    {
        const string TooltipSuffix = "_tooltip";

        [SerializeField]
        UILocalizeText statsText = null;

        [SerializeField]
        Text amountText = null;

        [SerializeField]
        Text differenceText = null;

        [SerializeField]
        TextCallOutComponent callOut = null;

        [SerializeField]
        Color greenColor = Color.green;

        [SerializeField]
        Color redColor = Color.red;

        public void SetData(BuildingStatsEntryVO entryVO)
        {
            statsText.SetKey(entryVO.TextId);
            amountText.text = entryVO.Value;
            if (entryVO.DiffEntryVO != null)
            {
                ProcessDiffValue(entryVO.DiffEntryVO);
            }
            else
            {
                DisableDiffView();
            }
            SetCallOut(entryVO);
        }

        private void SetCallOut(BuildingStatsEntryVO entryVO)
        {
            // The call-out is optional on the prefab; without it, tooltips are skipped.
            if (callOut == null)
            {
                return;
            }

            string text = string.Empty;
            // The tooltip key is TextId plus "_tooltip". When that text does not exist, the
            // call-out is made non-interactable rather than shown empty.
            if (Localize.TryGetText(entryVO.TextId + TooltipSuffix, out text))
            {
                callOut.Text = text;
                callOut.Interactable = true;
            }
            else
            {
                callOut.Interactable = false;
            }
        }

        private void ProcessDiffValue(BuildingStatsDiffEntryVO diffEntryVO)
        {
            // ProcessDiffValue expects differenceText to be assigned, while DisableDiffView allows
            // it to be missing.
            differenceText.color = diffEntryVO.TintGreen ? greenColor : redColor;
            differenceText.text = diffEntryVO.Value;
            differenceText.gameObject.SetActive(true);
        }

        private void DisableDiffView()
        {
            if (differenceText != null)
            {
                differenceText.gameObject.SetActive(false);
            }
        }

    }
}
