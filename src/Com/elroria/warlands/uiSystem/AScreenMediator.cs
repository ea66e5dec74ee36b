/*
 * Generic mediator that drives a screen view through creation, opening, closing and removal. On
 * registration it forwards asset lock requests and asks the view to load its creation assets. When
 * those are loaded it runs OnCreate and waits for the view to open. Opening and closing alternate
 * their event subscriptions, call OnOpen and OnClose, and on opening fetch typed properties from
 * the model reader by screen id and instance. For panels, properties are fetched again whenever a
 * content update names this screen. OnRemove undoes every subscription.
 */
using System;

using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.uiSystem
{
    public abstract class AScreenMediator<TView, TProperties, TModel> : Mediator
        where TView : AScreenView
        where TProperties : IScreenPropertiesVO
        where TModel : IScreenPropertiesModelReader
    {
        protected abstract void OnOpen();
        protected abstract void OnClose();
        protected abstract void OnPropertiesUpdate();

        [Inject]
        public TView View { protected get; set; }

        [Inject]
        public TModel ModelReader { protected get; set; }

        [Inject]
        public DialogModel DialogModel { protected get; set; }

        [Inject]
        public PanelContentUpdatedSignal PanelContentUpdatedSignal { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { protected get; set; }

        [Inject]
        public OpenPanelSignal OpenPanelSignal { protected get; set; }

        [Inject]
        public CustomLockSignal CustomLockSignal { protected get; set; }

        protected virtual void OnCreate()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected TProperties PreviousProperties { get; private set; }
        protected TProperties CurrentProperties { get; private set; }

        public override void OnRegister()
        {
            base.OnRegister();
            View.AssetLoadLock += AssetLock;

            View.CreationAssetsLoaded += ScreenAssetsLoaded;
            View.LoadCreationAssets();
        }

        private void ScreenAssetsLoaded()
        {
            // Clearing CreationAssetsLoaded makes this handler run once. Any exception from
            // OnCreate is caught and ignored, so the view is still wired and NotifyCreated still
            // runs.
            View.CreationAssetsLoaded = null;
            try
            {
                OnCreate();
            }
            catch (Exception)
            {
            }
            View.CallOutActivated += OnCallOutActivated;
            View.WasOpened += OnScreenOpening;
            View.NotifyCreated();
        }

        protected virtual void OnScreenOpening()
        {
            // Opening swaps the WasOpened handler for WasClosed, and closing swaps back, so each
            // handler is attached only while its event can occur next.
            View.WasOpened -= OnScreenOpening;
            View.WasClosed += OnScreenClosing;
            // Only panels with real properties listen for content updates; dialogs still get their
            // properties once per opening through CheckForProperties.
            if (NeedsProperties && !IsDialog)
            {
                PanelContentUpdatedSignal.AddListener(OnContentUpdated);
            }
            try
            {
                OnOpen();
            }
            catch (Exception)
            {
            }
            CheckForProperties();
        }

        protected virtual void OnScreenClosing()
        {
            View.WasClosed -= OnScreenClosing;
            View.WasOpened += OnScreenOpening;
            if (NeedsProperties && !IsDialog)
            {
                PanelContentUpdatedSignal.RemoveListener(OnContentUpdated);
            }
            try
            {
                OnClose();
            }
            catch (Exception)
            {
            }
        }

        private void CheckForProperties()
        {
            if (NeedsProperties)
            {
                // The old value moves to PreviousProperties before the fetch so OnPropertiesUpdate
                // can compare the two; on the first opening PreviousProperties holds the default
                // value of TProperties.
                PreviousProperties = CurrentProperties;
                CurrentProperties = ModelReader.GetProperties<TProperties>(View.ScreenId, View.InstanceIdentifier);
                OnPropertiesUpdate();
            }
        }

        public override void OnRemove()
        {
            base.OnRemove();
            try
            {
                OnDestroy();
            }
            catch (Exception)
            {
            }
            View.CallOutActivated -= OnCallOutActivated;
            View.AssetLoadLock -= AssetLock;
            View.CreationAssetsLoaded = null;
            View.WasOpened -= OnScreenOpening;
            View.WasClosed -= OnScreenClosing;
            if (NeedsProperties && !IsDialog)
            {
                PanelContentUpdatedSignal.RemoveListener(OnContentUpdated);
            }
        }

        private void AssetLock(CustomLockReason t, string s, bool u)
        {
            // Asset lock requests from the view pass through unchanged as CustomLockSignal
            // dispatches.
            CustomLockSignal.Dispatch(t, s, u);
        }

        public bool NeedsProperties
        {
            // False only for NullScreenProperties, as used by the one-parameter APanelMediator.
            get { return typeof (TProperties) != typeof(NullScreenProperties); }
        }

        public bool IsDialog
        {
            // An exact type comparison: only a TModel declared as IDialogModelReader counts, not a
            // type that merely implements it.
            get { return typeof(TModel) == typeof(IDialogModelReader); }
        }

        private void OnCallOutActivated(ACallOutComponent callOut)
        {
            // Opens the call-out's panel on the call-out layer under instance name Default and
            // passes the component in the properties.
            OpenPanelSignal.Dispatch(new OpenPanelVO(
                new ScreenIdentifier(callOut.CallOutPanelId, "Default"),
                new CallOutScreenProperties()
                {
                    CallOutComponent = callOut
                },
                PanelLayerEnum.CallOutPanel
                ));
        }

        private void OnContentUpdated(ScreenIdentifier id)
        {
            // Content updates for other screens are ignored.
            if (View.ScreenId == id)
            {
                CheckForProperties();
            }
        }
    }
}
