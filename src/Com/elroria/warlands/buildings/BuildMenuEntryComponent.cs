/*
 * Renders one build menu row from a BuildMenuItemVO and reports clicks on it. Awake wires the two
 * buttons to OnBuyClicked and OnInfoClicked, which pass the stored item to the BuyClicked and
 * InfoClicked events. SetData stores the item, then runs a fixed chain of setters for the
 * description, icons, amount, cost or stored count, duration and lock state, and ends with the
 * tutorial registry update. InitTutorialComponent has to run before the first SetData, because
 * SetupTutorialComponent uses the registry component it fetches from the buy button.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

namespace com.elroria.warlands.buildings
{
public class BuildMenuEntryComponent : MonoBehaviour
{
	private BuildMenuItemVO data;
	private int levelForProductionSlots;
	private int wallLevel;
	private ScreenTutorialRegistryComponent tutorialComponent;

	public event GenericEvent<BuildMenuItemVO> BuyClicked;
	public event GenericEvent<BuildMenuItemVO> InfoClicked;

	[SerializeField]
	private Button buyButton;

	[SerializeField]
	private Button infoButton;

	[SerializeField]
	private UILocalizeText description;

	[SerializeField]
	private Image productionImage;

	[SerializeField]
	private ResourcesWidget costWidget;

	[SerializeField]
	private UILocalizeText storedDecorationsText;

	[SerializeField]
	private Text constructionDuration;

	[SerializeField]
	private GameObject lockContainer;

	[SerializeField]
	private Image lockImage;

	[SerializeField]
	private Sprite lockSpriteLocked;

	[SerializeField]
	private Sprite lockSpriteLimitedReached;

	[SerializeField]
	private UILocalizeText lockText;

	[SerializeField]
	private GameObject happinessContrainer;

	[SerializeField]
	private Text happinessText;

	[SerializeField]
	private UILocalizeText amountText;

	[SerializeField]
	private UISpriteProviderComponent previewImage;

	protected void Awake()
	{
		this.buyButton.onClick.AddListener(this.OnBuyClicked);
		this.infoButton.onClick.AddListener(this.OnInfoClicked);
	}

	public void SetData(BuildMenuItemVO item, int currentWallLevel)
	{
		// When the same item is passed again the whole refresh is skipped, even if
		// currentWallLevel has changed since the last call.
		if (this.data != null && this.data == item)
		{
			return;
		}
		this.data = item;
		// The wall row is recognised only by the XML name "wall"; it gets a level-based
		// description and a fixed 1/1 amount instead of the item's own values.
		bool isWall = this.data.ItemXmlName == "wall";
		this.SetDescriptionText(currentWallLevel, isWall);
		this.SetProductionIcon(item);
		this.SetHappiness(item);
		this.LoadPreviewImage();
		this.SetAmountText(isWall);
		this.SetCostOrStoredCount(item);
		this.SetConstructionDuration();
		this.UpdateLockState(item);
		this.SetupTutorialComponent();
	}

	/// <summary>
	/// Reads from the stored item, so it needs SetData to have run at least once.
	/// </summary>
	public int XmlId
	{
		get
		{
			return this.data.XmlId;
		}
	}

	public void OnBuyClicked()
	{
		// Invoke needs a subscriber; the list component subscribes to both events when it
		// instantiates a row.
		this.BuyClicked.Invoke(this.data);
	}

	public void OnInfoClicked()
	{
		this.InfoClicked.Invoke(this.data);
	}

	private void SetDescriptionText(int currentWallLevel, bool isWall)
	{
		if (isWall)
		{
			this.description.SetKey("construct_construct_wallLevel_desc", 0);
			// The {LEVEL} placeholder is filled with the wall level passed to SetData rather than
			// any value on the item.
			this.description.Hashtable = new Hashtable
			{
				{
					"{LEVEL}",
					currentWallLevel
				}
			};
		}
		else
		{
			this.description.SetKey(this.data.TextID, 0);
		}
	}

	private void SetProductionIcon(BuildMenuItemVO item)
	{
		if (item.ProductionIcon != null)
		{
			this.productionImage.sprite = item.ProductionIcon;
			this.productionImage.gameObject.SetActive(true);
		}
		else
		{
			this.productionImage.gameObject.SetActive(false);
		}
	}

	private void SetHappiness(BuildMenuItemVO item)
	{
		// Zero hides the container; any other value, negatives included, is shown rounded to zero
		// decimals.
		if (item.HappinessAmount == 0)
		{
			this.happinessContrainer.SetActive(false);
		}
		else
		{
			this.happinessContrainer.SetActive(true);
			this.happinessText.text = Localize.Number((double)this.data.HappinessAmount, 0, LocalizeRoundOption.Round);
		}
	}

	private void LoadPreviewImage()
	{
		// With no asset id the image from an earlier item stays in place, which can happen because
		// rows are reused from the list's cache.
		if (this.data.PreviewSpriteAssetId != null)
		{
			this.previewImage.Setup(this.data.PreviewSpriteAssetId, true);
		}
	}

	private void SetAmountText(bool isWall)
	{
		int boughtAmount = this.data.BoughtAmount;
		int allowedAmount = this.data.AllowedAmount;
		if (isWall)
		{
			boughtAmount = 1;
			allowedAmount = 1;
		}
		// AllowedAmount of -1 hides the amount for ordinary items; walls always show their 1/1.
		if (this.data.AllowedAmount == -1 && !isWall)
		{
			this.amountText.gameObject.SetActive(false);
		}
		else
		{
			// Index picks text variant 0 when AllowedAmount is non-zero and 1 when it is zero,
			// reading the item's value, not the wall override; for example, 3 bought of 5 allowed
			// gives {0}=3, {1}=5 with variant 0.
			this.amountText.Index = ((this.data.AllowedAmount != 0) ? 0 : 1);
			this.amountText.Hashtable = new Hashtable
			{
				{
					"{0}",
					boughtAmount
				},
				{
					"{1}",
					allowedAmount
				}
			};
			this.amountText.gameObject.SetActive(true);
		}
	}

	private void SetCostOrStoredCount(BuildMenuItemVO item)
	{
		// A positive stored count replaces the cost widget with a stored text whose {0} is the
		// localized first text id and {1} the count; zero or negative shows the cost entries
		// instead.
		if (item.StoredAmount > 0)
		{
			this.storedDecorationsText.Hashtable = new Hashtable
			{
				{
					"{0}",
					Localize.Text(this.storedDecorationsText.TextIds[0])
				},
				{
					"{1}",
					Localize.Number((double)item.StoredAmount, 0, LocalizeRoundOption.Round)
				}
			};
			this.storedDecorationsText.Index = 1;
			this.storedDecorationsText.gameObject.SetActive(true);
			this.costWidget.gameObject.SetActive(false);
		}
		else
		{
			this.costWidget.SetData(this.data.CostEntries, 1f);
			this.storedDecorationsText.gameObject.SetActive(false);
			this.costWidget.gameObject.SetActive(true);
		}
	}

	private void SetConstructionDuration()
	{
		this.constructionDuration.text = this.data.BuildDuration;
	}

	private void UpdateLockState(BuildMenuItemVO item)
	{
		if (item.LockReason == BuildMenuLockReason.None)
		{
			this.lockContainer.SetActive(false);
			this.buyButton.interactable = true;
			return;
		}
		// Any lock disables buying; only the two handled reasons set sprite and text, so another
		// reason keeps the previous sprite and text but still shows the container.
		this.buyButton.interactable = false;
		switch (item.LockReason)
		{
		case BuildMenuLockReason.NotRequiredLevel:
			this.lockImage.sprite = this.lockSpriteLocked;
			this.lockText.Index = 0;
			this.lockText.Hashtable = new Hashtable
			{
				{
					"{LEVEL}",
					item.RequiredLevel
				}
			};
			break;
		case BuildMenuLockReason.MaximumAmountReached:
			this.lockImage.sprite = this.lockSpriteLimitedReached;
			this.lockText.Index = 1;
			break;
		}
		this.lockContainer.SetActive(true);
	}

	private void SetupTutorialComponent()
	{
		// The registry is named after the item's XmlId, e.g. 42 becomes "42", before SaveToModel
		// stores it.
		this.tutorialComponent.Name = this.data.XmlId.ToString();
		this.tutorialComponent.SaveToModel();
	}

	public void InitTutorialComponent(AScreenView parentView)
	{
		// Only the first call fetches the component and sets its parent view; later calls keep
		// that first view.
		if (this.tutorialComponent == null)
		{
			this.tutorialComponent = this.buyButton.GetComponent<ScreenTutorialRegistryComponent>();
			this.tutorialComponent.ParentView = parentView;
		}
	}
}
}
