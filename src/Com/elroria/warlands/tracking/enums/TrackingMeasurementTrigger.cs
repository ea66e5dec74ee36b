/*
 * The first four members take 0 to 3; the timed members equal their minutes counted in seconds.
 */
namespace com.elroria.warlands.tracking.enums {
  public enum TrackingMeasurementTrigger {
    Undefined,
    Castle10sec,
    Worldmap10sec,
    WorldmapFirstHeroMove,
    Time1min = 60,
    Time5min = 300,
    Time10min = 600
  }
}
