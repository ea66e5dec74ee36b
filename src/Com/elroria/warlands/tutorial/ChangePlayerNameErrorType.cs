/*
 * Name-change results with implicit values; Exist, not None, is value 0.
 */
namespace com.elroria.warlands.tutorial
{
  public enum ChangePlayerNameErrorType
  {
    Exist,
    BadWord,
    InvalidCharacters,
    Limits,
    Ok,
    None
  }
}
