using System;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Base of dialog and panel views. A layer puts the view on screen: the mediator loads the
	/// creation assets and reports NotifyCreated, then Open and Close raise WasOpened and
	/// WasClosed. An Open that comes before creation is finished is carried out by NotifyCreated.
	/// </summary>
	public abstract class AScreenView : View, ITutorialRegistrableView
	{
		[Header("AScreenView")]
		[SerializeField]
		private ViewCachingBehavior cachingBehavior;

		private bool openRequested;

		public ScreenIdentifier ScreenId { get; set; }

		/// <summary>
		/// Tells apart two open instances of the same screen; the layer sets it.
		/// </summary>
		public int InstanceIdentifier { get; set; }

		public ViewCachingBehavior CachingBehavior
		{
			get { return cachingBehavior; }
		}

		public bool IsCreated { get; private set; }

		public bool IsOpen { get; private set; }

		public GenericEvent CreationAssetsLoaded { get; set; }
		public event GenericEvent WasOpened;
		public event GenericEvent WasClosed;
		public GenericEvent<ACallOutComponent> CallOutActivated { get; set; }

		/// <summary>
		/// Raised with set true while an asset of this screen loads and false when it is there.
		/// </summary>
		public GenericEvent<CustomLockReason, string, bool> AssetLoadLock { get; set; }

		protected override void Awake()
		{
			base.Awake();
		}

		protected override void Start()
		{
			base.Start();
			ScreenStart();
		}

		protected virtual void ScreenStart()
		{
		}

		protected virtual void OnEnable()
		{
		}

		protected virtual void OnDisable()
		{
		}

		/// <summary>
		/// A screen without creation assets is created at once.
		/// </summary>
		public virtual void LoadCreationAssets()
		{
			CreationAssetsLoaded.Fire();
		}

		public void NotifyCreated()
		{
			IsCreated = true;
			if (openRequested)
			{
				openRequested = false;
				Open();
			}
		}

		public void Open()
		{
			gameObject.SetActive(true);
			if (!IsCreated)
			{
				openRequested = true;
				return;
			}
			if (IsOpen)
				return;
			IsOpen = true;
			WasOpened.Fire();
		}

		public void Close()
		{
			openRequested = false;
			if (!IsOpen)
				return;
			IsOpen = false;
			ClosingView();
			WasClosed.Fire();
		}

		protected virtual void ClosingView()
		{
		}

		public void ActivateCallOut(ACallOutComponent callOut)
		{
			CallOutActivated.Fire(callOut);
		}

		/// <summary>
		/// Loads a prefab by asset id, puts an instance under this view and hands its T component
		/// to the callback. The LoadingAsset lock is held meanwhile.
		/// </summary>
		protected void LoadAssetBundleComponent<T>(string assetId, Action<T> callback) where T : Component
		{
			AssetLoadLock.Fire(CustomLockReason.LoadingAsset, assetId, true);
			ScreenAssetLoader.Load(assetId, asset =>
			{
				AssetLoadLock.Fire(CustomLockReason.LoadingAsset, assetId, false);
				if (asset == null)
					return;
				var instance = Instantiate(asset, transform);
				var component = instance.GetComponent<T>() ?? instance.AddComponent<T>();
				callback(component);
			});
		}
	}
}
