using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// Dialog asking whether the selected hero may leave the outpost it holds for the chosen
    /// action; its abandon button raises AbandonClicked, its close button keeps the hero there.
    /// </summary>
    public class AbandonOutpostDialogView : ADialogScreenView
    {
        public GenericEvent AbandonClicked { get; set; }

        public void UI_OnAbandonClicked()
        {
            AbandonClicked.Fire();
        }
    }
}
