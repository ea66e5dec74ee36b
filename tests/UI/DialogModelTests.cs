/*
 * Builds a bare InjectionBinder holding itself, a SignalCommandBinder, a fixed scene reader and a
 * singleton LockSystemModel. UIConfig then binds the dialog types and commands onto it, so each
 * test dispatches the real open and close signals and reads DialogModel. xUnit creates a new
 * instance for each test, so every test starts with its own binder, scene and model.
 */
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// The dialog rules as the program wires them: UIConfig's bindings, then OpenDialogSignal and
	/// CloseDialogSignal run their commands against DialogModel.
	/// </summary>
	public class DialogModelTests
	{
		/// <summary>
		/// Only SceneMode can be set; the other members return fixed values. Tests change SceneMode
		/// to steer which queued dialogs may show.
		/// </summary>
		class Scene : ISceneModelReader
		{
			public SceneModeEnum SceneMode { get; set; }
			public ISceneController Get(SceneEnum sceneEnum) { return null; }
			public SceneEnum ActiveScene { get { return default(SceneEnum); } }
			public bool IsLoading { get { return false; } }
			public bool IsFakeWorldmap { get { return false; } }
		}

		readonly InjectionBinder binder = new InjectionBinder();
		readonly Scene scene = new Scene { SceneMode = SceneModeEnum.OwnCastle };
		readonly DialogModel model;

		public DialogModelTests()
		{
			binder.Bind<IInjectionBinder>().ToValue(binder);
			// As a singleton, the command binder that UIConfig fills is the same one that later
			// signal dispatches use.
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<ISceneModelReader>().ToValue(scene);
			// Bound as a singleton so the lock a test adds is in the same model the close command
			// consults.
			binder.Bind<LockSystemModel>().ToSingleton();
			var config = new UIConfig();
			config.SetupBindings(binder);
			config.SetupCommandBindings(binder.GetInstance<ICommandBinder>());
			model = binder.GetInstance<DialogModel>();
		}

		/// <summary>
		/// Assert.Equal relies on two ids built separately from the same asset comparing equal.
		/// </summary>
		static ScreenIdentifier Id(string asset) { return new ScreenIdentifier(asset); }

		void Open(string asset, DialogPriority priority)
		{
			binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(Id(asset)), priority);
		}

		void Close(string asset)
		{
			binder.GetInstance<CloseDialogSignal>().Dispatch(Id(asset));
		}

		[Fact]
		public void QueuedDialogWaitsForTheCurrentOneAndReplacesItOnClose()
		{
			OpenDialogVO taken = null;
			// Records the second argument, the dialog taken from the queue when one closes.
			binder.GetInstance<DialogTakenFromQueueSignal>().AddListener((closed, next) => taken = next);

			Open("A", DialogPriority.Enqueue);
			Open("B", DialogPriority.Enqueue);
			Assert.Equal(Id("A"), model.CurrentDialog.Id);
			// B is neither shown nor lost: it waits in the schedule.
			Assert.True(model.IsDialogScheduled(Id("B")));

			Close("A");
			Assert.Equal(Id("B"), model.CurrentDialog.Id);
			Assert.Equal(Id("B"), taken.Id);
			Assert.False(model.IsDialogScheduled(Id("B")));
		}

		[Fact]
		public void ForcedDialogCoversTheCurrentOneWhichComesBackBeforeTheQueue()
		{
			Open("A", DialogPriority.Enqueue);
			Open("Queued", DialogPriority.Enqueue);
			Open("Forced", DialogPriority.ForceForeground);
			Assert.Equal(Id("Forced"), model.CurrentDialog.Id);
			// The forced dialog pushes A into history, not into the queue.
			Assert.True(model.IsDialogInHistory(Id("A")));

			Close("Forced");
			Assert.Equal(Id("A"), model.CurrentDialog.Id);
			// Closing the forced dialog brings A back from history while Queued still waits.
			Assert.True(model.IsDialogScheduled(Id("Queued")));

			Close("A");
			Assert.Equal(Id("Queued"), model.CurrentDialog.Id);
			Close("Queued");
			Assert.Null(model.CurrentDialog);
		}

		[Fact]
		public void OwnLocationDialogWaitsUntilThePlayerIsInTheOwnCastle()
		{
			scene.SceneMode = SceneModeEnum.WorldMap;
			Open("Reward", DialogPriority.EnqueueOwnLocation);

			Assert.Null(model.CurrentDialog);
			Assert.False(model.HasDialogsInQueue(SceneModeEnum.WorldMap));
			// The dialog is held for the own castle: the world map sees no queue, but the
			// own-castle lookup returns it.
			Assert.Equal(Id("Reward"), model.GetNextDialog(SceneModeEnum.OwnCastle).Id);
		}

		[Fact]
		public void CloseOfADialogWhoseAssetIsLoadingIsDropped()
		{
			Open("A", DialogPriority.Enqueue);
			// The lock's key is the asset id "A", so it matches the dialog being closed.
			binder.GetInstance<LockSystemModel>().Add(CustomLockReason.LoadingAsset, "A");

			Close("A");

			Assert.Equal(Id("A"), model.CurrentDialog.Id);
		}

		[Fact]
		public void ClosingHistoryDialogsOpensTheNextQueuedDialogInFront()
		{
			Open("A", DialogPriority.Enqueue);
			Open("Queued", DialogPriority.Enqueue);
			Open("Forced", DialogPriority.ForceForeground);

			binder.GetInstance<CloseHistoryDialogsSignal>().Dispatch();

			// Both history entries are dropped, and the waiting dialog becomes current.
			Assert.Equal(Id("Queued"), model.CurrentDialog.Id);
			Assert.False(model.IsDialogInHistory(Id("A")));
			Assert.False(model.IsDialogInHistory(Id("Forced")));
		}
	}
}
