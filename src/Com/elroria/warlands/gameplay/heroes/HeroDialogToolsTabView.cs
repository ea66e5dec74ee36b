/*
 * Unity view for the hero dialog's tools tab. It shows attack and defense tool counts and one
 * toggle per defense tier, and it exposes events that the mediator assigns. Setup pushes hero data
 * into the widgets. The two public UI_ methods fire OnDefensiveToolsStatesChange with the toggle
 * states and OnBuyPremiumTools.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.heroes
{
    public class HeroDialogToolsTabView : AHeroDialogAssignmentView
    {
        /// <summary>
        /// Assigned to the inherited resourcesPathForSpriteIcon in SetupToolView. The bracketed
        /// token is left unreplaced here.
        /// </summary>
        private const string IconResourcesPath = "UI/Images/Tools/[ITEMNAME]_small";

        [SerializeField]
        private Toggle[] tierToggles;
        [SerializeField]
        private Text attackValueText;
        [SerializeField]
        private Text defenseValueText;

        public KingdomType KingdomType { get; set; }

        public GenericEvent<bool[]> OnDefensiveToolsStatesChange;
        public GenericEvent OnBuyPremiumTools;

        public override void Setup(HeroInfoVO heroInfo)
        {
            base.Setup(heroInfo);
            SetupToolView(heroInfo.AmountOfOffensiveTools, heroInfo.AmountOfDefensiveTools, heroInfo.DefensiveToolsStates);
        }

        public void SetupToolView(int attackAmount, int defenseAmount, bool[] defenseToolsState)
        {
            resourcesPathForSpriteIcon = IconResourcesPath;

            // Toggles with no stored flag default to on. For example, with two flags and three
            // toggles, the third toggle is on.
            for (int i = 0; i < tierToggles.Length; i++)
            {
                if (defenseToolsState != null && defenseToolsState.Length > i)
                {
                    tierToggles[i].isOn = defenseToolsState[i];
                }
                else
                {
                    tierToggles[i].isOn = true;
                }
            }

            // Counts are formatted with zero decimals, using the Round option.
            attackValueText.text = Elroria.Core.Localization.Localize.Number(attackAmount, 0, Elroria.Core.Localization.LocalizeRoundOption.Round);
            defenseValueText.text = Elroria.Core.Localization.Localize.Number(defenseAmount, 0, Elroria.Core.Localization.LocalizeRoundOption.Round);

            // Every setup re-enables all tier toggles.
            for (int i = 0; i < tierToggles.Length; i++)
            {
                tierToggles[i].interactable = true;
            }
        }

        public void UI_OnDefensiveToolsStateChanged()
        {
            // Reads exactly the first three toggles, so tierToggles needs at least three entries.
            // OnDefensiveToolsStatesChange must already be set, which the mediator does in
            // OnRegister.
            OnDefensiveToolsStatesChange.Fire(new bool[] { tierToggles[0].isOn, tierToggles[1].isOn, tierToggles[2].isOn });
        }

        public void UI_OnPremiumToolsButtonPressed()
        {
            OnBuyPremiumTools.Fire();
        }
    }
}
