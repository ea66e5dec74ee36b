/*
 * Default plus two forcing options; Default is value 0.
 */
namespace com.elroria.warlands.uiSystem
{
  public enum ViewCachingBehavior
  {
    Default,
    ForceCaching,
    ForceNotCaching
  }
}
