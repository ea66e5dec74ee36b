/*
 * Base for dialog screens that builds the dialog's navigation bar from its serialized setup and
 * then reports that creation assets are ready. LoadCreationAssets and UpdateDialogNavigator both
 * run CreateNavBar. For full-screen dialog types, CreateNavBar loads the DialogNavigator component
 * from an asset bundle and configures it. On both paths it then makes sure a SpriteProvider
 * instance exists before DialogAssetsLoaded fires CreationAssetsLoaded, which the screen mediator
 * waits on. The class also relays layer focus changes and the close button click through events.
 */
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.DialogNavigator;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.uiSystem
{
    public abstract class ADialogScreenView : AScreenView
    {
        [Header("ADialogScreenView")]
        [SerializeField]
        private NavigationbarDialogSetup navigationbarDialogSetup;

        [SerializeField]
        private ActivityLevel activityLevel;

        protected DialogNavigatorComponentView dialogNavigatorComponent;

        public event GenericEvent DialogFocusBack;
        public event GenericEvent DialogLostFocus;

        public ActivityLevel ActivityLevel
        {
            get { return activityLevel; }
        }

        public GenericEvent CloseButtonClicked { get; set; }

        protected override void Awake()
        {
            base.Awake();
            // DialogAwake is the subclass hook and runs only after the base Awake has finished.
            DialogAwake();
        }

        protected virtual void DialogAwake()
        {
        }

        public override void LoadCreationAssets()
        {
            CreateNavBar();
        }

        public void UpdateDialogNavigator()
        {
            CreateNavBar();
        }

        protected void CreateNavBar()
        {
            // A navigator already present and enabled under this view is hidden first; for dialog
            // types that do not load a new one it stays hidden.
            dialogNavigatorComponent = GetComponentInChildren<DialogNavigatorComponentView>();
            if (dialogNavigatorComponent != null && dialogNavigatorComponent.enabled)
                dialogNavigatorComponent.gameObject.SetActive(false);

            // Only these three full-screen types load a navigator; any other type goes straight to
            // the sprite provider check.
            if (NavigationbarDialogSetup.DialogType == DialogType.FullScreenClosable ||
                NavigationbarDialogSetup.DialogType == DialogType.FullScreenNavBar ||
                NavigationbarDialogSetup.DialogType == DialogType.FullScreenTitleBar)
            {
                LoadAssetBundleComponent<DialogNavigatorComponentView>("DialogNavigator", SetUpDialogNavigator);
            }
            else
            {
                WaitForSpriteProvider();
            }
        }

        private void SetUpDialogNavigator(DialogNavigatorComponentView obj)
        {
            dialogNavigatorComponent = obj;
            // The navigator gets this view and the setup's kingdom button, icon and dialog type
            // before Reset, and the first title is applied before assets are reported as loaded.
            dialogNavigatorComponent.DialogView = this;
            dialogNavigatorComponent.ShowKingdomButton = NavigationbarDialogSetup.HasKingdomButton;
            dialogNavigatorComponent.KingdomIconType = NavigationbarDialogSetup.KingdomIconType;
            dialogNavigatorComponent.DialogType = NavigationbarDialogSetup.DialogType;
            dialogNavigatorComponent.Reset();
            SetTitleText(0);
            WaitForSpriteProvider();
        }

        public void ResetDialogNavigator()
        {
            if (dialogNavigatorComponent != null)
            {
                dialogNavigatorComponent.Reset();
            }
        }

        public void SetTitleText(int index)
        {
            string[] titleTexts = NavigationbarDialogSetup.TitleTexts;
            if (titleTexts != null && titleTexts.Length > 0)
            {
                // Out-of-range indices are clamped: with three titles, index 5 shows titles[2] and
                // index -1 shows titles[0], while an empty entry leaves the current title
                // unchanged.
                string titletext = titleTexts[Mathf.Clamp(index, 0, titleTexts.Length - 1)];

                if (!string.IsNullOrEmpty(titletext))
                    dialogNavigatorComponent.Title = Elroria.Core.Localization.Localize.Text(titletext);
            }
        }

        private void WaitForSpriteProvider()
        {
            // With no SpriteProvider singleton, its prefab is requested and instantiated in the
            // load callback, and DialogAssetsLoaded runs only after that; otherwise
            // DialogAssetsLoaded runs at once.
            if (Singleton<SpriteProvider>.Instance == null)
            {
                if (AssetProvider.Instance.GetAsset<GameObject>("SpriteProvider", loadedAsset =>
                {
                    Instantiate(loadedAsset);
                    DialogAssetsLoaded();
                }))
                {
                    return;
                }
            }
            else
            {
                DialogAssetsLoaded();
            }
        }

        protected virtual void DialogAssetsLoaded()
        {
            // The IsCreated check keeps a later navigator rebuild from firing CreationAssetsLoaded
            // again once the screen exists.
            if (!IsCreated)
                CreationAssetsLoaded.Fire();
        }

        public void NotifyLayerFocus()
        {
            DialogFocusBack.Fire();
        }

        public void NotifyLayerFocusLost()
        {
            DialogLostFocus.Fire();
        }

        public virtual ScreenViewState SaveState()
        {
            return null;
        }

        public virtual void RestoreState(ScreenViewState viewState)
        {
        }

        protected string Title
        {
            set { dialogNavigatorComponent.Title = value; }
        }

        public NavigationbarDialogSetup NavigationbarDialogSetup
        {
            get { return navigationbarDialogSetup; }
        }

        public bool ActivateLayerOverlay { get; set; }
        public bool IsPopup { get; set; }

        public void UI_OnCloseClicked()
        {
            CloseButtonClicked.Fire();
        }
    }
}
