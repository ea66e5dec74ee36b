/*
 * Three text id kinds; Points is value 0 and so the default.
 */
namespace com.elroria.warlands.specialEventSystem.enums
{
  public enum EventStreamTextIdType
  {
    Points,
    Ranking,
    Level
  }
}
