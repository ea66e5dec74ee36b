using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// A layer of the UI canvas that holds screens by their ScreenIdentifier. It gets a screen's
	/// prefab by asset id, puts an instance under itself and opens its view; hidden screens keep
	/// their instance, closed ones are destroyed.
	/// </summary>
	public abstract class ALayerView : View
	{
		readonly Dictionary<ScreenIdentifier, GameObject> screens = new Dictionary<ScreenIdentifier, GameObject>();

		/// <summary>
		/// In the load test every screen is built anew, so cached instances are not reused.
		/// </summary>
		public bool LoadTestEnabled { get; private set; }

		public void EnableLoadTest()
		{
			LoadTestEnabled = true;
		}

		public bool HasScreen(ScreenIdentifier id)
		{
			return screens.ContainsKey(id);
		}

		public void OpenScreen(ScreenIdentifier id, Action<GameObject> shown = null)
		{
			GameObject instance;
			if (screens.TryGetValue(id, out instance) && instance != null && !LoadTestEnabled)
			{
				Show(id, instance, shown);
				return;
			}
			DestroyScreen(id);

			ScreenAssetLoader.Load(id.AssetId, prefab =>
			{
				if (prefab == null)
				{
					Debug.LogWarning(name + ": no asset for screen " + id);
					return;
				}
				instance = Instantiate(prefab, transform);
				instance.name = id.ToString();
				screens[id] = instance;
				var view = instance.GetComponent<View>() ?? AddPlaceholderView(instance, id.AssetId);
				var screenView = view as AScreenView;
				if (screenView != null)
				{
					screenView.ScreenId = id;
					screenView.InstanceIdentifier = instance.GetInstanceID();
				}
				Show(id, instance, shown);
			});
		}

		/// <summary>
		/// Takes the screen off the screen but keeps it for a later OpenScreen.
		/// </summary>
		public void HideScreen(ScreenIdentifier id)
		{
			GameObject instance;
			if (!screens.TryGetValue(id, out instance) || instance == null)
				return;
			var view = instance.GetComponent<AScreenView>();
			if (view != null)
				view.Close();
			instance.SetActive(false);
			Debug.Log(name + ": hid " + id);
		}

		public void CloseScreen(ScreenIdentifier id)
		{
			if (!screens.ContainsKey(id))
				return;
			HideScreen(id);
			DestroyScreen(id);
			Debug.Log(name + ": closed " + id);
		}

		public void CloseAllScreensExcept(ScreenIdentifier keep)
		{
			foreach (var id in new List<ScreenIdentifier>(screens.Keys))
			{
				if (id != keep)
					CloseScreen(id);
			}
		}

		private void Show(ScreenIdentifier id, GameObject instance, Action<GameObject> shown)
		{
			instance.SetActive(true);
			var view = instance.GetComponent<AScreenView>();
			if (view != null)
				view.Open();
			Debug.Log(name + ": showing " + id);
			if (shown != null)
				shown(instance);
		}

		private void DestroyScreen(ScreenIdentifier id)
		{
			GameObject instance;
			if (screens.TryGetValue(id, out instance))
			{
				screens.Remove(id);
				if (instance != null)
					Destroy(instance);
			}
		}

		/// <summary>
		/// The screens whose view class is not named after their asset: asset id, view class.
		/// </summary>
		static readonly Dictionary<string, string> ViewsByAsset = new Dictionary<string, string>
		{
			{ "TaxCollectionWidgetPanel", "TaxCollectionPanelView" },
			{ "TimeMissionDialog", "TimeMissionsDialogView" },
			{ "HeroCaveLvlUpDialog", "HeroCaveDialogView" },
			{ "HeroCaveChooseHeroDialog", "HeroSelectDialogView" },
			{ "HeroOverviewDialog", "HeroDialogView" },
			{ DialogConstants.MilitaryProductionInfoDialog, "RecruitingInfoDialogView" },
			{ DialogConstants.MilitaryUpgradeInfoDialog, "UpgradeInfoDialogView" },
			{ "BattleHeroDialog", "BattleHeroListDialogView" },
			{ "BackToCastleDialog", "WorldMapReturnToCastleDialogView" },
			{ "AllianceHelpPanel", "AlliancePanelView" },
			{ "ExtendedChatPanel", "ExtendedChatView" },
			{ "MessageCreateDialog", "MessageWriteDialogView" },
			{ "FactionSelectionDialog", "ChangeFactionDialogView" },
			{ DialogConstants.ShopDialog, "PaymentShopDialogView" },
			{ "CollectActivityChestDialog", "ActivityChestCollectDialogView" },
			{ "RateMeDialog", "RatingDialogView" },
			{ DialogConstants.SwitchAccountDialog, "AccountSwitchDialogView" },
			{ "SwitchAccountConfirmDialog", "AccountSwitchConfirmationDialogView" },
			{ "StatsPanel", "StatsView" },
			{ DialogConstants.ResourceFillUp, "CastleRefillPackPurchaseDialogView" },
		};

		/// <summary>
		/// The placeholder prefabs carry no components; a screen's view class is named after its
		/// asset (ToastPanel: ToastPanelView) or given in ViewsByAsset, so it is added the way the
		/// prefab would carry it, with blank parts in its fields before it wakes.
		/// </summary>
		private static View AddPlaceholderView(GameObject instance, string assetId)
		{
			string viewName;
			Type viewType = FindViewType(ViewsByAsset.TryGetValue(assetId, out viewName) ? viewName : assetId + "View");
			if (viewType == null)
				return null;
			bool active = instance.activeSelf;
			instance.SetActive(false);
			var view = (View)instance.AddComponent(viewType);
			EngineLoop.AddBlankParts(view);
			instance.SetActive(active);
			return view;
		}

		private static Type FindViewType(string typeName)
		{
			foreach (Type type in typeof(ALayerView).Assembly.GetTypes())
			{
				if (type.Name == typeName && typeof(View).IsAssignableFrom(type) && !type.IsAbstract)
					return type;
			}
			return null;
		}
	}
}
