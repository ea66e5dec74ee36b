/*
 * Pairs a numeric filter id with an optional text id, and TextId is null when omitted.
 */
namespace com.elroria.warlands.gameplay.attackWarning.vo
{
  public struct FilterCategory
  {
    public int Id;
    public string TextId;
    public FilterCategory(int Id , string TextId = null)
    {
      this.Id = Id;
      this.TextId = TextId;
    }
  }
}
