/*
 * Read access to dialogs on top of screen properties: the current dialog, schedule and history
 * checks, and screen state by instance identifier.
 */
namespace com.elroria.warlands.uiSystem
{
  public interface IDialogModelReader : IScreenPropertiesModelReader
  {
    OpenDialogVO CurrentDialog { get; }

    bool IsDialogScheduled(ScreenIdentifier screenIdentifier);

    bool IsDialogInHistory(ScreenIdentifier uiid);

    ScreenViewState GetScreenStateByInstanceIdentifier(int instanceIdentifier);
  }
}
