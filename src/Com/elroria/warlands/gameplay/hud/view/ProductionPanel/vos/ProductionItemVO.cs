using com.elroria.warlands.gameplay.progressTracking.vos;
using UnityEngine;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos
{
    /// <summary>
    /// One row of the HUD production panel: the progress it shows, its text and icon, the skip
    /// icon (and a second one shown from TimeForSkip2 seconds before the end; -1 for none), and
    /// whether alliance help can be asked for it.
    /// </summary>
    public class ProductionItemVO
    {
        public IProgressTrackingVOReader ModelReader { get; set; }

        public string LocalizedText { get; set; }

        public Sprite Icon { get; set; }

        public Sprite SkipIcon { get; set; }

        public Sprite SkipIcon2 { get; set; }

        public float TimeForSkip2 { get; set; }

        public bool IsAllianceHelpAllowed { get; set; }

        public Sprite AllianceHelpIcon { get; set; }
    }
}
