/*
 * Keeps one persistent loading screen across scene loads. Show lets the bar creep toward
 * percentForServerConnection, SwitchScenes has the bar follow the async scene load, and
 * SceneLoaded fills the bar to 1 and then hides the screen so the main canvas returns. The
 * candidate contents are the ones found under this object plus any handed over through
 * AddNewLoadingScreen; AttemptContentChange picks the best one for the current type and either
 * swaps it in at once or leaves the swap to Hide. StrangeIoC signals, hooked up in Start, drive
 * the step text and a secondary bar for per-file progress, and screenshots from
 * ScreenshotComponent are cached and passed on to listeners.
 */
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace com.elroria.warlands.loadingscreen
{
    public class LoadingScreenManager : MonoBehaviour
    {
        /// <summary>
        /// Type that AttemptContentChange searches for; it starts as Splash and becomes Loading on
        /// the first SwitchScenes made while splash content is shown.
        /// </summary>
        private LoadingScreenContentType currentType = LoadingScreenContentType.Splash;

        /// <summary>
        /// Bar value, on the same 0 to 1 scale that SceneLoaded fills to, that Show animates toward
        /// over timeUntilBogusBarFill seconds while no real progress is known; at 0 the animation
        /// ends at once.
        /// </summary>
        [SerializeField]
        private float percentForServerConnection;

        [SerializeField]
        private float timeUntilBogusBarFill = 10f;

        /// <summary>
        /// Seconds SceneLoaded takes to run the bar from its current value up to 1.
        /// </summary>
        [SerializeField]
        private float finishBarFillTime = 0.5f;

        /// <summary>
        /// Delay LoadRoutine waits before LoadSceneAsync starts.
        /// </summary>
        [SerializeField]
        private float loadingAnimationTime = 0.5f;

        [SerializeField]
        private LoadingScreenContentComponent content;

        [SerializeField]
        private strange.extensions.context.impl.ContextView context;

        /// <summary>
        /// Main UI canvas, hidden while the loading screen is up; Start falls back to
        /// CanvasView.Instance when this is unassigned.
        /// </summary>
        [SerializeField]
        private CanvasView canvasView;

        /// <summary>
        /// Initialize replaces this with the ScreenshotComponent on this same GameObject.
        /// </summary>
        [SerializeField]
        private ScreenshotComponent screenshotComponent;

        [SerializeField]
        private Slider secondaryLoadingBar;

        [SerializeField]
        private Text secondaryLoadingBarText;

        /// <summary>
        /// Same one-second delay and method name that OnFileDownloadProgressed passes to Invoke and
        /// CancelInvoke.
        /// </summary>
        private const int TimeToHideSecondaryLoadingBar = 1;

        private const string HideSecondaryLoadingBarMethodName = "HideSecondaryLoadingBar";

        private static LoadingScreenManager instance;

        /// <summary>
        /// Every candidate content: this object's children at Initialize plus any added later.
        /// AttemptContentChange stores indexes into this list, and the shown code only ever appends
        /// to it.
        /// </summary>
        private List<LoadingScreenContentComponent> possibleContents;

        /// <summary>
        /// Bar value shared by AnimateBar and LoadRoutine, so each one continues from wherever the
        /// other left the bar.
        /// </summary>
        private float currentLoadPercent;

        private LoadingStepStartedSignal initStepStartedSignal;

        private FileProgressSignal fileProgressSignal;

        /// <summary>
        /// Set when the chosen content cannot be swapped in right away; Hide then switches to
        /// possibleContents[contentToChangeIndex].
        /// </summary>
        private bool changeContentAfterLoad;

        private int contentToChangeIndex;

        /// <summary>
        /// Makes LoadAlternativeSwitchScreen run at most once for this manager, even if
        /// ConnectToServer starts again.
        /// </summary>
        private bool alternativeSwitchScreenWasRequested;

        /// <summary>
        /// Name of the file the secondary bar last showed; a different name shows the bar again.
        /// </summary>
        private string currentFileProgress;

        public event GenericEvent<Texture2D> LatestScreenshotRefreshed;

        /// <summary>
        /// Static, so it can be read without the instance; LoadRoutine sets it once LoadSceneAsync
        /// has started and clears it when the load is done.
        /// </summary>
        public static bool LoadLevelAsyncIsLoadingLevel { get; private set; }

        public Texture2D LatestScreenshot { get; private set; }

        public KingdomType CurrentKingdomType { get; set; }

        public bool IsLoading { get; private set; }

        public static LoadingScreenManager Instance
        {
            get
            {
                return instance;
            }
        }

        private void Awake()
        {
            InitializeSingleton();
            currentFileProgress = string.Empty;
        }

        public void RefreshScreenshot()
        {
            screenshotComponent.RequestScreenShot();
        }

        /// <summary>
        /// The first manager survives scene changes and becomes Instance. A later one removes only
        /// this component, not its GameObject, and never runs Initialize.
        /// </summary>
        private void InitializeSingleton()
        {
            if (instance == null)
            {
                DontDestroyOnLoad(gameObject);
                instance = this;
                Initialize();
            }
            else if (instance != this)
            {
                Destroy(this);
            }
        }

        private void Initialize()
        {
            screenshotComponent = gameObject.GetComponent<ScreenshotComponent>();
            screenshotComponent.ScreenshotTaken += OnScreenshotTaken;
            possibleContents = new List<LoadingScreenContentComponent>();
            // includeInactive is true, so hidden contents also become candidates.
            LoadingScreenContentComponent[] childContents = gameObject.GetComponentsInChildren<LoadingScreenContentComponent>(true);
            if (childContents != null)
            {
                possibleContents.AddRange(childContents);
            }
        }

        /// <summary>
        /// Caches the texture in LatestScreenshot before passing it on to LatestScreenshotRefreshed
        /// listeners.
        /// </summary>
        private void OnScreenshotTaken(Texture2D screenshot)
        {
            LatestScreenshot = screenshot;
            LatestScreenshotRefreshed.Fire(screenshot);
        }

        /// <summary>
        /// Show runs here while IsLoading is still false, so its setup takes place; setting
        /// IsLoading afterward makes later Show calls do nothing until SceneLoaded clears it.
        /// </summary>
        private void Start()
        {
            GetContext();
            if (canvasView == null)
            {
                canvasView = CanvasView.Instance;
            }
            Show();
            IsLoading = true;
        }

        /// <summary>
        /// When there is no ContextView, or its context is not an injection-binder provider, the
        /// method returns without hooking any signal, so step text and file progress never update.
        /// </summary>
        private void GetContext()
        {
            if (context == null)
            {
                context = FindObjectOfType<strange.extensions.context.impl.ContextView>();
            }
            if (context == null)
            {
                return;
            }
            var injectionBinderProvider = context.context as strange.extensions.injector.api.IInjectionBinderProvider;
            if (injectionBinderProvider == null)
            {
                return;
            }
            InitializeSignals(injectionBinderProvider);
        }

        private void InitializeSignals(strange.extensions.injector.api.IInjectionBinderProvider injectionBinderProvider)
        {
            initStepStartedSignal = injectionBinderProvider.InjectionBinder.GetInstance<LoadingStepStartedSignal>();
            initStepStartedSignal.AddListener(InitStepStarted);
            fileProgressSignal = injectionBinderProvider.InjectionBinder.GetInstance<FileProgressSignal>();
            fileProgressSignal.AddListener(OnFileDownloadProgressed);
        }

        /// <summary>
        /// Updates that arrive while no content is visible are dropped. Each call reschedules
        /// HideSecondaryLoadingBar one second ahead, so the bar hides one second after the last
        /// update for any file.
        /// </summary>
        private void OnFileDownloadProgressed(string filename, float progress)
        {
            if (content == null || !content.IsVisible)
            {
                return;
            }
            if (!currentFileProgress.Equals(filename))
            {
                ShowSecondaryLoadingBar();
                CancelInvoke("HideSecondaryLoadingBar");
                currentFileProgress = filename;
            }
            if (progress >= 1f)
            {
                secondaryLoadingBarText.name = string.Empty;
            }
            CancelInvoke("HideSecondaryLoadingBar");
            Invoke("HideSecondaryLoadingBar", 1f);
            secondaryLoadingBar.value = progress;
            secondaryLoadingBarText.text = filename;
        }

        private void HideSecondaryLoadingBar()
        {
            secondaryLoadingBar.gameObject.SetActive(false);
        }

        private void ShowSecondaryLoadingBar()
        {
            secondaryLoadingBar.gameObject.SetActive(true);
        }

        /// <summary>
        /// The first ConnectToServer step also requests the alternative switch screen; every step
        /// updates the content's text.
        /// </summary>
        private void InitStepStarted(InitializationStep step)
        {
            if (step == InitializationStep.ConnectToServer && !alternativeSwitchScreenWasRequested)
            {
                LoadAlternativeSwitchScreen();
            }
            UpdateLoadingText(step);
        }

        private void LoadAlternativeSwitchScreen()
        {
            alternativeSwitchScreenWasRequested = true;
            // When this object has no PrefabProviderComponent, the request is skipped but the flag
            // stays set.
            var component = gameObject.GetComponent<PrefabProviderComponent>();
            if (component != null)
            {
                component.RequestAsset();
            }
        }

        private void UpdateLoadingText(InitializationStep step)
        {
            content.UpdateLoadingText(step);
        }

        /// <summary>
        /// From splash content the search type moves to Loading; the chosen Loading content is not
        /// Splash, so AttemptContentChange only records it for Hide. StopAllCoroutines cancels any
        /// running bar animation or earlier load, so only this load drives the bar.
        /// </summary>
        public void SwitchScenes(string sceneToLoad)
        {
            if (content.ContentType == LoadingScreenContentType.Splash)
            {
                currentType = LoadingScreenContentType.Loading;
                AttemptContentChange();
            }
            IsLoading = true;
            StopAllCoroutines();
            StartCoroutine(LoadRoutine(sceneToLoad));
        }

        private IEnumerator LoadRoutine(string sceneName)
        {
            yield return new WaitForSeconds(loadingAnimationTime);
            // The scene load starts only after the delay, not at the moment SwitchScenes is
            // called.
            var loadOperation = SceneManager.LoadSceneAsync(sceneName);
            LoadLevelAsyncIsLoadingLevel = true;
            while (!loadOperation.isDone)
            {
                // currentLoadPercent is fed back each frame, so the bar closes part of the
                // remaining gap every frame: starting from 0.3 with progress 0.5 it goes to 0.65,
                // then to 0.825 if progress stays at 0.5.
                currentLoadPercent = GetLoadPercent(loadOperation.progress);
                content.UpdateBar(currentLoadPercent);
                yield return null;
            }
            LoadLevelAsyncIsLoadingLevel = false;
            yield return null;
        }

        /// <summary>
        /// Maps async progress onto the part of the bar above currentLoadPercent: at 0.4 with
        /// progress 0.5 this returns 0.4 + 0.6 * 0.5 = 0.7.
        /// </summary>
        private float GetLoadPercent(float asyncLoadProgress)
        {
            return currentLoadPercent + (1f - currentLoadPercent) * asyncLoadProgress;
        }

        /// <summary>
        /// Does nothing while IsLoading is true. Otherwise it restarts the bar at 0, hides the main
        /// canvas and shows the content.
        /// </summary>
        public void Show()
        {
            if (!IsLoading)
            {
                StopAllCoroutines();
                currentLoadPercent = 0f;
                canvasView.Hide();
                StartCoroutine(AnimateBar(0f, percentForServerConnection, timeUntilBogusBarFill));
                content.SetVisibility(true);
            }
        }

        /// <summary>
        /// Fills linearly from start over fillTime seconds when start equals currentLoadPercent, as
        /// it does in both callers: from 0.4 to 1 over 0.5 s, deltaToEnd is 0.6 and after 0.25 s
        /// the bar reads 0.7. The loop exits once the value reaches end, possibly slightly past it,
        /// then starts the follow-up coroutine; if the bar is already at or past end, no frame is
        /// waited.
        /// </summary>
        private IEnumerator AnimateBar(float start, float end, float fillTime, IEnumerator coroutineToCallWhenFinished = null)
        {
            float timer = 0f;
            var deltaToEnd = end - currentLoadPercent;
            while (currentLoadPercent < end)
            {
                timer += Time.deltaTime;
                currentLoadPercent = start + timer / fillTime * deltaToEnd;
                content.UpdateBar(currentLoadPercent);
                yield return null;
            }
            if (coroutineToCallWhenFinished != null)
            {
                StartCoroutine(coroutineToCallWhenFinished);
            }
        }

        /// <summary>
        /// Clears IsLoading first so a later Show can start fresh, then fills the bar to 1 and
        /// hides the screen one frame after the bar is full.
        /// </summary>
        public void SceneLoaded(SceneEnum scene)
        {
            IsLoading = false;
            StopAllCoroutines();
            StartCoroutine(AnimateBar(currentLoadPercent, 1f, finishBarFillTime, YieldAndHide()));
        }

        private IEnumerator YieldAndHide()
        {
            // Waiting one frame lets the full bar be drawn before Hide runs.
            yield return null;
            Hide();
        }

        /// <summary>
        /// A deferred content choice is applied without showing it, so the new content starts
        /// hidden and the main canvas takes over.
        /// </summary>
        public void Hide()
        {
            if (changeContentAfterLoad)
            {
                SwitchContent(contentToChangeIndex, false);
            }
            content.SetVisibility(false);
            canvasView.Show();
        }

        /// <summary>
        /// Reparents the content under this persistent object so it survives both the scene change
        /// and the loader's own destruction, then runs the content selection again.
        /// </summary>
        public void AddNewLoadingScreen(LoadingScreenContentComponent content)
        {
            content.transform.SetParent(transform);
            possibleContents.Add(content);
            AttemptContentChange();
        }

        /// <summary>
        /// Picks the highest Priority among contents of currentType; because the test is a strict
        /// greater-than, the earliest one wins a tie, e.g. priorities 2, 5, 5 pick index 1. The
        /// swap happens at once only from Splash to Splash; otherwise the index waits for Hide.
        /// With no match, nothing changes.
        /// </summary>
        private void AttemptContentChange()
        {
            int select = -1;
            int priority = int.MinValue;
            for (int i = 0; i < possibleContents.Count; i++)
            {
                if (possibleContents[i].ContentType == currentType && possibleContents[i].Priority > priority)
                {
                    select = i;
                    priority = possibleContents[i].Priority;
                }
            }
            if (select > -1)
            {
                if (content.ContentType == LoadingScreenContentType.Splash && possibleContents[select].ContentType == LoadingScreenContentType.Splash)
                {
                    SwitchContent(possibleContents[select]);
                }
                else
                {
                    changeContentAfterLoad = true;
                    contentToChangeIndex = select;
                }
            }
        }

        private void SwitchContent(int index, bool showAfterSwitching = true)
        {
            SwitchContent(possibleContents[index], showAfterSwitching);
        }

        /// <summary>
        /// Hides the old content before replacing the reference, so the old one never stays visible
        /// after the swap.
        /// </summary>
        private void SwitchContent(LoadingScreenContentComponent newContents, bool showAfterSwitching = true)
        {
            content.SetVisibility(false);
            content = newContents;
            if (showAfterSwitching)
            {
                content.SetVisibility(true);
            }
        }
    }
}
