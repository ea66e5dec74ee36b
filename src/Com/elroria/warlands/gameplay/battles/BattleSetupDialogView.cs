/*
 * Shows the battle setup state that the mediator pushes in through setters, and turns clicks into
 * events whose arguments come from the widgets at click time. The two participants given to
 * SetupValues are kept so the info buttons can later name their player, so SetupValues has to run
 * before either info button is used. The start buttons read the return-to-castle toggle when
 * clicked. Any booster toggle change rebuilds the on/off state of every booster toggle. Besides
 * events, the mediator only reads the destruction button's text component back.
 */
using System.Collections;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
using com.elroria.warlands.gameplay.gameEntity.formulas;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Passive view of the battle setup dialog: both sides with their strength and the balance
	/// bar between them, the terrain, the assault and destruction times and buttons, supporters,
	/// the regiment bonus callouts, the honor hint and an outpost on the tile. Its buttons and
	/// toggles raise events for the mediator.
	/// </summary>
	public class BattleSetupDialogView : ADialogScreenView
	{
		/// <summary>
		/// Raised with one flag per entry of unitBoosterToggles, in that order, covering all
		/// toggles and not just the one that changed.
		/// </summary>
		public event GenericEvent<bool[]> OnUnitBoostersChanged;
		/// <summary>
		/// Destruction (true) or assault, and whether the heroes return to the castle after it.
		/// </summary>
		public event GenericEvent<bool, bool> OnStartBattle;
		public event GenericEvent<int> OnPlayerInfo;
		public event GenericEvent OnAddHeroes;
		public event GenericEvent<bool> OnHeroesReturnToggleChanged;

		[SerializeField, Header("Participants")] private Text attackerNameText;
		[SerializeField] private Text attackerStrengthText;
		[SerializeField] private Text defenderNameText;
		[SerializeField] private Text defenderStrengthText;
		/// <summary>
		/// Gets the attacker's share of the summed power from UpdatePowerBalanceBar.
		/// </summary>
		[SerializeField] private Slider powerBalanceBar;
		[SerializeField] private Text terrainText;

		[SerializeField, Header("Buttons")] private Button assaultButton;
		[SerializeField] private Text assaultTimeText;
		[SerializeField] private Button destructionButton;
		[SerializeField] private UILocalizeText destructionButtonText;
		[SerializeField] private Text destructionTimeText;
		[SerializeField] private TextIdCallOutComponent assaultButtonCallout;
		[SerializeField] private TextIdCallOutComponent destructionButtonCallout;
		[SerializeField] private Toggle returnToCastleToggle;
		/// <summary>
		/// The index of each toggle fixes the position of its flag in the array raised by
		/// OnUnitBoostersChanged.
		/// </summary>
		[SerializeField] private Toggle[] unitBoosterToggles;

		[SerializeField, Header("Supporters")] private GameObject supportersHolder;
		[SerializeField] private UILocalizeText supportersText;
		[SerializeField] private Button addHeroesButton;

		[SerializeField, Header("Hints")] private TextIdCallOutComponent attackerBonusCallout;
		[SerializeField] private TextIdCallOutComponent defenderBonusCallout;
		[SerializeField] private UILocalizeText honorHintText;
		[SerializeField] private GameObject outpostContainer;
		[SerializeField] private Text outpostDefenseText;
		[SerializeField] private Text outpostProductionText;

		/// <summary>
		/// Set only by SetupValues and read only by the two info click handlers, for their
		/// PlayerId.
		/// </summary>
		private BattleParticipantVO attacker;
		private BattleParticipantVO defender;

		/// <summary>
		/// Shows or hides the whole button object; whether a shown button can be pressed is set
		/// separately by SetButtonsInteractability.
		/// </summary>
		public bool DestructionButtonVisibility
		{
			set { destructionButton.gameObject.SetActive(value); }
		}

		public bool AssaultButtonVisibility
		{
			set { assaultButton.gameObject.SetActive(value); }
		}

		/// <summary>
		/// Lets the mediator change the destruction button's label through the text component
		/// itself.
		/// </summary>
		public UILocalizeText DestructionButtonText
		{
			get { return destructionButtonText; }
		}

		public void SetupReturnToCastleToggle(bool returnToCastle)
		{
			returnToCastleToggle.isOn = returnToCastle;
		}

		/// <summary>
		/// Each name label puts the participant's name above its player's name, and both strengths
		/// are rounded to whole numbers.
		/// </summary>
		public void SetupValues(BattleParticipantVO attackerVO, BattleParticipantVO defenderVO, OutpostVO outpostVO, int assaultTime, int destructionTime, TileTypesXmlNodeVO tileType)
		{
			attacker = attackerVO;
			defender = defenderVO;
			attackerNameText.text = attackerVO.Name + "\n" + attackerVO.PlayerName;
			attackerStrengthText.text = Localize.Number(attackerVO.BattleStrength, 0, LocalizeRoundOption.Round);
			defenderNameText.text = defenderVO.Name + "\n" + defenderVO.PlayerName;
			defenderStrengthText.text = Localize.Number(defenderVO.BattleStrength, 0, LocalizeRoundOption.Round);
			// Without a tile type the terrain label is blanked, so no earlier terrain name stays
			// on screen.
			terrainText.text = tileType != null ? Localize.Text(tileType.Name) : string.Empty;
			assaultTimeText.text = Localize.Duration(assaultTime, LocalizeDurationOptions.Short);
			destructionTimeText.text = Localize.Duration(destructionTime, LocalizeDurationOptions.Short);
		}

		/// <summary>
		/// The bar shows the attacker's share of both sides' power; two sides without power stand
		/// even.
		/// </summary>
		public void UpdatePowerBalanceBar(int attackPower, int defensePower)
		{
			int total = attackPower + defensePower;
			// The float cast matters: with integer division, 300 attack against 100 defence would
			// give 0 instead of 0.75. With both at 0 the total is 0, and the bar sits at 0.5
			// rather than dividing by zero.
			powerBalanceBar.value = total > 0 ? (float)attackPower / total : 0.5f;
		}

		public void SetupAttackBonusCalloutForAttacker(int infantry, int cavalry, int range, int rockInfantry, int rockCavalry, int rockRange)
		{
			attackerBonusCallout.Hashtable = BonusTable(infantry, cavalry, range, rockInfantry, rockCavalry, rockRange);
		}

		public void SetupAttackBonusCalloutForDefender(int infantry, int cavalry, int range, int rockInfantry, int rockCavalry, int rockRange)
		{
			defenderBonusCallout.Hashtable = BonusTable(infantry, cavalry, range, rockInfantry, rockCavalry, rockRange);
		}

		/// <summary>
		/// Maps the callout text's six placeholder tokens to values; the rock values fill the
		/// tokens ending in _BONUS.
		/// </summary>
		private static Hashtable BonusTable(int infantry, int cavalry, int range, int rockInfantry, int rockCavalry, int rockRange)
		{
			return new Hashtable
			{
				{ "{INFANTRY}", infantry }, { "{CAVALRY}", cavalry }, { "{RANGE}", range },
				{ "{INFANTRY_BONUS}", rockInfantry }, { "{CAVALRY_BONUS}", rockCavalry }, { "{RANGE_BONUS}", rockRange }
			};
		}

		public void SetupOutpostData(OutpostVO outpostVO)
		{
			// Without an outpost only the container is hidden, and its texts keep whatever they
			// showed before.
			outpostContainer.SetActive(outpostVO != null);
			if (outpostVO != null)
			{
				// Defence is shown as a plain integer string, while production goes through
				// localized rounding.
				outpostDefenseText.text = outpostVO.BattleStrengthDefense.ToString();
				outpostProductionText.text = Localize.Number(outpostVO.ProductionAmount, 0, LocalizeRoundOption.Round);
			}
		}

		public void SetHonorHintText(HonorGainType status, double percentage)
		{
			// The enum's numeric value becomes the text index, so reordering HonorGainType changes
			// which hint is shown.
			honorHintText.Index = (int)status;
			// The percentage is rounded to a whole number before it fills {PERCENTAGE}.
			honorHintText.Hashtable = new Hashtable { { "{PERCENTAGE}", Localize.Percentage(percentage, 0, LocalizeRoundOption.Round) } };
		}

		public void ChangeSupportersHolderVisibility(bool visible)
		{
			supportersHolder.SetActive(visible);
		}

		public void SetupSupporters(int supporters, int maxSupporters)
		{
			// Fills the {AMOUNT} and {MAX} tokens, for example 2 and 5 for two of five supporter
			// slots taken.
			supportersText.Hashtable = new Hashtable { { "{AMOUNT}", supporters }, { "{MAX}", maxSupporters } };
		}

		public void SetAddHeroesButtonInteractable(bool interactable)
		{
			addHeroesButton.interactable = interactable;
		}

		public void SetButtonsInteractability(bool interactable)
		{
			assaultButton.interactable = interactable;
			destructionButton.interactable = interactable;
		}

		/// <summary>
		/// Unlike SetButtonsInteractability, this leaves the destruction button as it is.
		/// </summary>
		public void ChangeAssaultButtonInteractive(bool interactable)
		{
			assaultButton.interactable = interactable;
		}

		/// <summary>
		/// The callouts explain why a button is locked; the error picks their text.
		/// </summary>
		public void SetButtonsCallouts(BattleErrorType error)
		{
			// Both callouts get the same error value as their text index, so each button explains
			// the lock with the same reason.
			assaultButtonCallout.Index = (int)error;
			destructionButtonCallout.Index = (int)error;
		}

		public void UI_OnAssaultClicked()
		{
			// The first argument is false for assault; the toggle is read at click time, so its
			// last state counts.
			OnStartBattle.Fire(false, returnToCastleToggle.isOn);
		}

		public void UI_OnDestructionClicked()
		{
			OnStartBattle.Fire(true, returnToCastleToggle.isOn);
		}

		public void UI_OnReturnToCastleToggled()
		{
			OnHeroesReturnToggleChanged.Fire(returnToCastleToggle.isOn);
		}

		public void UI_OnUnitBoosterToggled()
		{
			// Sized from the toggles on every call, so adding a toggle in the scene lengthens the
			// array.
			bool[] boosters = new bool[unitBoosterToggles.Length];
			for (int i = 0; i < boosters.Length; i++)
			{
				boosters[i] = unitBoosterToggles[i].isOn;
			}
			OnUnitBoostersChanged.Fire(boosters);
		}

		public void UI_OnAddHeroesClicked()
		{
			OnAddHeroes.Fire();
		}

		public void UI_OnAttackerInfoClicked()
		{
			// Uses the participant stored by SetupValues.
			OnPlayerInfo.Fire(attacker.PlayerId);
		}

		public void UI_OnDefenderInfoClicked()
		{
			OnPlayerInfo.Fire(defender.PlayerId);
		}
	}
}
