/*
 * Keeps a pool of BuildMenuEntryComponent rows under a UIItemList in step with a list of items.
 * SetVOs only records the new list and wall level and flags an update; Show applies it by growing
 * or shrinking the row list and calling SetData on each row in list order. Removed rows are
 * deactivated and pushed on a stack, and SpawnElement reuses them before creating new instances.
 * Row clicks are forwarded through this component's BuyClicked and InfoClicked. Init must run
 * first, since it creates the cache stack and supplies the parent view that new rows receive.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.buildings
{
public class BuildMenuListComponent : MonoBehaviour
{
	public GenericEvent<BuildMenuItemVO> BuyClicked;
	public GenericEvent<BuildMenuItemVO> InfoClicked;

	[SerializeField]
	private UIItemList itemList;

	[SerializeField]
	private BuildMenuEntryComponent prefab;

	private List<BuildMenuEntryComponent> spawnedItems;
	private Stack<BuildMenuEntryComponent> cache;
	private BuildMenuDialogView dialogView;

	private List<BuildMenuItemVO> newList;
	private int currentWallLevel;
	private bool updateRequired;

	public void Init(BuildMenuDialogView parentView)
	{
		// Hiding the template keeps it out of the list; clones made from it start inactive and
		// SpawnElement activates them.
		this.prefab.gameObject.SetActive(false);
		this.dialogView = parentView;
		this.cache = new Stack<BuildMenuEntryComponent>();
	}

	public void SetVOs(List<BuildMenuItemVO> newList, int currentWallLevel)
	{
		this.updateRequired = true;
		this.newList = newList;
		this.currentWallLevel = currentWallLevel;
	}

	public void Show(float additionalEmptySpace, int focusItemXmlId = -1)
	{
		this.itemList.gameObject.SetActive(true);
		// Rows are rebuilt once per SetVOs; later Show calls without new data only reactivate the
		// list.
		if (this.updateRequired)
		{
			this.AdjustListLength(this.newList);
			for (int i = 0; i < this.newList.Count; i++)
			{
				this.spawnedItems[i].SetData(this.newList[i], this.currentWallLevel);
			}
			this.updateRequired = false;
		}
	}

	public GameObject FocusOnItem(int focusItemXmlId)
	{
		for (int i = 0; i < this.spawnedItems.Count; i++)
		{
			// Returns the item list's result for the first row whose XmlId matches, or null when
			// none does; row order follows the last list applied by Show.
			if (this.spawnedItems[i].XmlId == focusItemXmlId)
			{
				return this.itemList.FocusOnItem(i);
			}
		}
		return null;
	}

	public void Hide()
	{
		this.itemList.gameObject.SetActive(false);
	}

	public void AdjustListSize(float height)
	{
		RectTransform component = base.GetComponent<RectTransform>();
		// Uses the current height, so each call shrinks further: an 800 high rect with height 100
		// gets inset 100 and size 700.
		component.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, height, component.rect.height - height);
	}

	private void AdjustListLength(List<BuildMenuItemVO> newList)
	{
		if (this.spawnedItems == null)
		{
			this.spawnedItems = new List<BuildMenuEntryComponent>(newList.Count);
		}
		if (this.spawnedItems.Count == newList.Count)
		{
			return;
		}
		// Negative means rows are missing: 5 rows for 8 items gives -3, so the loop adds three; 8
		// rows for 5 items gives 3 removals from the end.
		int surplusRows = this.spawnedItems.Count - newList.Count;
		if (surplusRows < 0)
		{
			for (int i = surplusRows; i < 0; i++)
			{
				this.spawnedItems.Add(this.SpawnElement());
			}
		}
		else
		{
			for (int j = 0; j < surplusRows; j++)
			{
				this.DespawnLastElement();
			}
		}
		// Layout is refreshed only when the row count changed; equal counts returned earlier.
		this.itemList.RepositionNow(false);
	}

	private BuildMenuEntryComponent SpawnElement()
	{
		BuildMenuEntryComponent buildMenuEntryComponent;
		// A cached row already has its parent, click handlers and tutorial setup, so it is only
		// reactivated; subscribing again would make each click fire twice.
		if (this.cache.Count != 0)
		{
			buildMenuEntryComponent = this.cache.Pop();
		}
		else
		{
			buildMenuEntryComponent = UnityEngine.Object.Instantiate<BuildMenuEntryComponent>(this.prefab);
			buildMenuEntryComponent.transform.SetParent(this.itemList.transform, false);
			buildMenuEntryComponent.BuyClicked += new GenericEvent<BuildMenuItemVO>(this.OnItemBuyClicked);
			buildMenuEntryComponent.InfoClicked += new GenericEvent<BuildMenuItemVO>(this.OnItemInfoClicked);
			buildMenuEntryComponent.InitTutorialComponent(this.dialogView);
		}
		buildMenuEntryComponent.gameObject.SetActive(true);
		return buildMenuEntryComponent;
	}

	private void DespawnLastElement()
	{
		if (this.spawnedItems.Count == 0)
		{
			return;
		}
		BuildMenuEntryComponent buildMenuEntryComponent = this.spawnedItems[this.spawnedItems.Count - 1];
		this.spawnedItems.RemoveAt(this.spawnedItems.Count - 1);
		buildMenuEntryComponent.gameObject.SetActive(false);
		this.cache.Push(buildMenuEntryComponent);
	}

	private void OnItemBuyClicked(BuildMenuItemVO itemVO)
	{
		this.BuyClicked.Fire(itemVO);
	}

	private void OnItemInfoClicked(BuildMenuItemVO itemVO)
	{
		this.InfoClicked.Fire(itemVO);
	}
}
}
