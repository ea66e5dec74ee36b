/*
 * Declares the UI system's StrangeIoC signal types. Each is an empty subclass whose type
 * parameters fix the payload its listeners receive, such as a ScreenIdentifier, an OpenDialogVO or
 * a bool. Separate classes let the injector bind separate listeners to signals that share a
 * payload type.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.uiSystem
{
#region generic signals
	/// <summary>
	/// Dispatched by ADialogMediator.RequestClose with the dialog's screen id.
	/// </summary>
	public class CloseDialogSignal : Signal<ScreenIdentifier> {
    }
    public class CloseHistoryDialogsSignal : Signal {
    }
    public class ClosePanelSignal : Signal<ScreenIdentifier> {
    }
    public class ClosePanelsOfTypeSignal : Signal<string> {
    }
    public class DialogAddedToModelSignal : Signal<OpenDialogVO> {
    }
    public class DialogHistoryResetSignal : Signal {
    }
    /// <summary>
    /// Dispatched from ADialogMediator.OnScreenOpening with the opened dialog's screen id.
    /// </summary>
    public class DialogIsOnScreensSignal : Signal<ScreenIdentifier> {
    }
    public class DialogModelHistoryClearedSignal : Signal {
    }
    public class DialogPushedToHistorySignal : Signal<OpenDialogVO, OpenDialogVO> {
    }
    public class DialogRemovedFromModelSignal : Signal<OpenDialogVO> {
    }
    public class DialogTabChangedSignal : Signal<int> {
    }
	public class DialogTakenFromHistorySignal : Signal<OpenDialogVO, OpenDialogVO> {
	}
	public class DialogTakenFromQueueSignal : Signal<OpenDialogVO, OpenDialogVO> {
	}
    public class EnableUILoadTestSignal : Signal {
    }
    public class FadeOutDialogPanelsSignal : Signal<bool> {
    }
    public class FullScreenDialogOnScreenSignal : Signal<bool> {
    }
    public class HideTutorialLayerSignal : Signal {
    }
    public class LockAllDialogScrollsSignal : Signal<ScreenIdentifier, bool> {
    }
    public class OpenDialogSignal : Signal<OpenDialogVO, DialogPriority> {
    }
    public class OpenPanelSignal : Signal<OpenPanelVO> {
    }
    /// <summary>
    /// Dispatched by OpenPanelCommand for a panel id not yet in PanelModel;
    /// PanelContentUpdatedSignal covers ids that are already present.
    /// </summary>
    public class PanelAddedToModelSignal : Signal<OpenPanelVO> {
    }
    public class PanelContentUpdatedSignal : Signal<ScreenIdentifier> {
    }
    public class PanelIsOnScreensSignal : Signal<ScreenIdentifier> {
    }
    public class PanelRemovedFromModelSignal : Signal<OpenPanelVO> {
    }
    public class ResourcePanelVisibilityUpdateSignal : Signal<float> {
    }
	/// <summary>
	/// ToastConsoleCommands dispatches this with a sample toast.
	/// </summary>
	public class ShowToastSignal : Signal<ToastVO> {
	}
	#endregion
}
