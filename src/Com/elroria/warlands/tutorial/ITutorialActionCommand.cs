/*
 * ExecuteAction takes no arguments, so any input it uses must come from instance state, such as
 * what ParseInput stored.
 */
namespace com.elroria.warlands.tutorial
{
  public interface ITutorialActionCommand
  {
    void ParseInput(object payload);

    void ExecuteAction();
  }
}
