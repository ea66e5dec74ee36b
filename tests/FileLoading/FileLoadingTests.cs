using System;
using System.IO;
using System.Linq;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.model;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.maintenance.signal;
using com.elroria.warlands.startup;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.FileLoading
{
    public class FileLoadingTests : IDisposable
    {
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
            File.Delete(Path.Combine(Application.dataPath, "maintenance.json"));
            if (Directory.Exists(persistentPath))
            {
                Directory.Delete(persistentPath, true);
            }
        }

        /// <summary> Starts the root context as host/ does; its init commands run at once. </summary>
        private static IInjectionBinder StartRootContext()
        {
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
        }

        [Fact]
        public void AMaintenanceFileWithALaterEndForTheZoneStartsTheMaintenanceAtStart()
        {
            // The development environment reads maintenance.json beside the program; zone 1 is
            // the one that src/Resources/NetworkConfiguration.xml names.
            long end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
            File.WriteAllText(Path.Combine(Application.dataPath, "maintenance.json"), "{\"1\": \"" + end + "\"}");
            IInjectionBinder binder = StartRootContext();
            int started = 0;
            binder.GetInstance<MaintenanceStartedSignal>().AddListener(() => started++);

            EngineLoop.RunFrames(3);

            Assert.Equal(1, started);
        }

        [Fact]
        public void AFileRequestedByNameIsCachedAndServedFromTheCacheOnceItsSourceIsGone()
        {
            IInjectionBinder binder = StartRootContext();
            IFileDataModel model = binder.GetInstance<IFileDataModel>();
            string source = model.GetURL("cached.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(source));
            File.WriteAllText(source, "content");
            FileRequestSignal request = binder.GetInstance<FileRequestSignal>();
            FileResponseVO response = null;
            FileResponseDelegate answer = vo => response = vo;

            try
            {
                request.Dispatch(new FileRequestVO("cached.txt", true, FileDownloadPriority.Medium), answer);
                EngineLoop.RunFrames(2);
                Assert.Equal("content", response.Text);
            }
            finally
            {
                File.Delete(source);
            }

            request.Dispatch(new FileRequestVO("cached.txt", true, FileDownloadPriority.Medium), answer);
            EngineLoop.RunFrames(2);
            Assert.Equal("content", response.Text);
            Assert.Equal(new[] { false, true }, model.DownloadStats.Select(stats => stats.LoadedFromCache));

            // Without caching the gone source is asked for again, and that fails.
            request.Dispatch(new FileRequestVO("cached.txt", false, FileDownloadPriority.Medium), answer);
            EngineLoop.RunFrames(2);
            Assert.NotNull(response.Error);
            Assert.Null(response.Text);
        }
    }
}
