/*
 * Tests for file loading, the maintenance poll, asset bundle loading and native prompt callbacks,
 * each run against a freshly started root context. The constructor resets the engine loop and
 * points the persistent data path at a temporary folder unique to the instance. Dispose undoes
 * this and deletes both that folder and any maintenance.json written beside the program. Time
 * passes only through EngineLoop.RunFrames, so each loading or polling step is expected to finish
 * within the number of frames a test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.model;
using com.elroria.warlands.fileLoading.model.assetBundles;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.maintenance.signal;
using com.elroria.warlands.native.controller;
using com.elroria.warlands.native.controller.commands.prompt;
using com.elroria.warlands.startup;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.FileLoading
{
    public class FileLoadingTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test instance gets its own
        /// folder, and a file cached by one test can never be served to another.
        /// </summary>
        private readonly string persistentPath = Path.Combine(Path.GetTempPath(), "fileLoadingTests" + Guid.NewGuid().ToString("N"));

        public FileLoadingTests()
        {
            EngineLoop.Reset();
            EngineLoop.PersistentDataPath = persistentPath;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            EngineLoop.PersistentDataPath = null;
            // maintenance.json lives beside Application.dataPath, not in the temporary folder, so
            // it needs its own delete; for tests that never wrote it, the missing file is not an
            // error for File.Delete.
            File.Delete(Path.Combine(Application.dataPath, "maintenance.json"));
            if (Directory.Exists(persistentPath))
            {
                // The recursive flag also removes the subfolders created for cached and bundle
                // files.
                Directory.Delete(persistentPath, true);
            }
        }

        /// <summary> Starts the root context as host/ does; its init commands run at once. </summary>
        private static IInjectionBinder StartRootContext()
        {
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            // The cast assumes the view built a SingleContextSignalCommandMediationContext; any
            // other context type throws InvalidCastException here.
            return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
        }

        /// <summary>
        /// The end time is one hour after now, so the zone's entry is still active when startup
        /// reads the file; three frames give startup time to read it and dispatch the signal, and
        /// the count of 1 shows it fires once, not once per frame.
        /// </summary>
        [Fact]
        public void AMaintenanceFileWithALaterEndForTheZoneStartsTheMaintenanceAtStart()
        {
            // The development environment reads maintenance.json beside the program; zone 1 is
            // the one that src/Resources/NetworkConfiguration.xml names.
            long end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
            // The JSON maps the zone id "1" to the end time, written as a quoted string of Unix
            // seconds.
            File.WriteAllText(Path.Combine(Application.dataPath, "maintenance.json"), "{\"1\": \"" + end + "\"}");
            IInjectionBinder binder = StartRootContext();
            int started = 0;
            binder.GetInstance<MaintenanceStartedSignal>().AddListener(() => started++);

            EngineLoop.RunFrames(3);

            Assert.Equal(1, started);
        }

        [Fact]
        public void AMaintenanceWhoseZoneEntryIsRemovedEndsAtTheNextPoll()
        {
            string file = Path.Combine(Application.dataPath, "maintenance.json");
            File.WriteAllText(file, "{\"1\": \"" + (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600) + "\"}");
            IInjectionBinder binder = StartRootContext();
            int ended = 0;
            binder.GetInstance<MaintenanceEndedSignal>().AddListener(() => ended++);
            EngineLoop.RunFrames(3);

            // The file is read again every 30 seconds.
            File.WriteAllText(file, "{}");
            // 930 frames (31 × 30) must cover at least one poll after the rewrite, and the empty
            // object removes zone 1's entry, so ended must be exactly 1.
            EngineLoop.RunFrames(31 * 30);

            Assert.Equal(1, ended);
        }

        [Fact]
        public void AFileRequestedByNameIsCachedAndServedFromTheCacheOnceItsSourceIsGone()
        {
            IInjectionBinder binder = StartRootContext();
            IFileDataModel model = binder.GetInstance<IFileDataModel>();
            // The directory is created first because File.WriteAllText does not create missing
            // folders.
            string source = model.GetURL("cached.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(source));
            File.WriteAllText(source, "content");
            FileRequestSignal request = binder.GetInstance<FileRequestSignal>();
            FileResponseVO response = null;
            // The same delegate answers all three requests, so response always holds the latest
            // answer.
            FileResponseDelegate answer = vo => response = vo;

            try
            {
                // The second argument asks for caching, which the third request turns off to show
                // the difference.
                request.Dispatch(new FileRequestVO("cached.txt", true, FileDownloadPriority.Medium), answer);
                EngineLoop.RunFrames(2);
                Assert.Equal("content", response.Text);
            }
            finally
            {
                // The source is deleted in finally, so even a failed first assertion leaves no
                // file behind.
                File.Delete(source);
            }

            request.Dispatch(new FileRequestVO("cached.txt", true, FileDownloadPriority.Medium), answer);
            EngineLoop.RunFrames(2);
            Assert.Equal("content", response.Text);
            // DownloadStats holds one entry per finished request, in order: the first came from
            // the source, the second from the cache.
            Assert.Equal(new[] { false, true }, model.DownloadStats.Select(stats => stats.LoadedFromCache));

            // Without caching the gone source is asked for again, and that fails.
            request.Dispatch(new FileRequestVO("cached.txt", false, FileDownloadPriority.Medium), answer);
            EngineLoop.RunFrames(2);
            Assert.NotNull(response.Error);
            Assert.Null(response.Text);
        }
    
        [Fact]
        public void ABundleIsLoadedForItsAssetAndUnloadedByTheUnloadSignal()
        {
            IInjectionBinder binder = StartRootContext();
            AssetBundleModel bundles = binder.GetInstance<AssetBundleModel>();
            string bundleFile = binder.GetInstance<IFileDataModel>().GetURL("ui");
            Directory.CreateDirectory(Path.GetDirectoryName(bundleFile));
            // The bundle's content is only a short text; the test checks the asset path, not real
            // bundle data.
            File.WriteAllText(bundleFile, "bundle");
            // The dependency maps the asset name to bundle "ui", so asking for the asset loads
            // that bundle.
            bundles.SetAssetToAssetBundleDependency("BottomMenuPanel", "ui");
            GameObject loaded = null;

            try
            {
                bundles.GetAssetFromAssetBundle<GameObject>("BottomMenuPanel", asset => loaded = asset);
                EngineLoop.RunFrames(2);
            }
            finally
            {
                // The file is gone before the assertions, so the bundle must already be loaded
                // within the two frames.
                File.Delete(bundleFile);
            }

            Assert.NotNull(loaded);
            Assert.True(bundles.AssetBundleIsAvailable("ui"));
            binder.GetInstance<AssetBundleUnloadSignal>().Dispatch("ui", true);
            // No frames run between the dispatch and this check, so the unload takes effect inside
            // Dispatch itself.
            Assert.False(bundles.AssetBundleIsAvailable("ui"));
        }

        [Fact]
        public void AQueueWithAnAssetThatNoBundleHoldsStillReportsAllLoaded()
        {
            IInjectionBinder binder = StartRootContext();
            // The bundle has no file, so the asset arrives as null.
            binder.GetInstance<AssetBundleModel>().SetAssetToAssetBundleDependency("MissingPanel", "missing");
            // The queue's indexer later returns the loaded asset by its name.
            var queue = new AssetLoadingQueue<GameObject>("MissingPanel");
            int loaded = 0;

            queue.LoadAll(q => loaded++);
            EngineLoop.RunFrames(3);

            // The completion callback still runs exactly once even though the single asset came
            // back null.
            Assert.Equal(1, loaded);
            Assert.Null(queue["MissingPanel"]);
        }

        [Fact]
        public void ANativePromptAnswersItsTextCallbackOnce()
        {
            IInjectionBinder binder = StartRootContext();
            var answers = new List<string>();
            binder.GetInstance<ShowNativePromptWindowSignal>().Dispatch(new NativePromptVO
            {
                Type = NativePromptType.Default,
                DefaultTextCallback = answers.Add,
            });

            // These calls raise the platform prompt events directly; the second has no open prompt
            // left, so "again" reaches no callback.
            EtceteraAndroidManager.RaisePromptFinishedWithText("name");
            EtceteraAndroidManager.RaisePromptFinishedWithText("again");

            Assert.Equal(new[] { "name" }, answers);

            // A prompt cancelled without a cancel callback answers no later prompt.
            var stale = new List<string>();
            binder.GetInstance<ShowNativePromptWindowSignal>().Dispatch(new NativePromptVO { Type = NativePromptType.Default, DefaultTextCallback = stale.Add });
            binder.GetInstance<ShowNativePromptWindowSignal>().Dispatch(new NativePromptVO { Type = NativePromptType.TwoFields, TwoFieldTextCallback = (one, two) => stale.Add(one) });
            // Both cancelled prompts had only text callbacks, and neither callback may fire later.
            EtceteraAndroidManager.RaisePromptCancelled();
            EtceteraAndroidManager.RaiseTwoFieldPromptCancelled();
            binder.GetInstance<ShowNativePromptWindowSignal>().Dispatch(new NativePromptVO { Type = NativePromptType.Default, DefaultTextCallback = answers.Add });
            binder.GetInstance<ShowNativePromptWindowSignal>().Dispatch(new NativePromptVO { Type = NativePromptType.TwoFields, TwoFieldTextCallback = (one, two) => answers.Add(two) });
            EtceteraAndroidManager.RaisePromptFinishedWithText("later");
            EtceteraAndroidManager.RaiseTwoFieldPromptFinishedWithText("a", "b");
            Assert.Empty(stale);
            // The two-field callback adds only its second field, which is why "b" appears and "a"
            // does not.
            Assert.Equal(new[] { "name", "later", "b" }, answers);
        }
    }
}
