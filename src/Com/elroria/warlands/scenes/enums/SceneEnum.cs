/*
 * Two enums: scenes with None as the zero default, and scene modes with SomewhereElse as the zero
 * default.
 */
namespace com.elroria.warlands.scenes.enums {
  public enum SceneEnum {
    None,
    Init,
    Loading,
    Location,
    Worldmap
  }

  public enum SceneModeEnum {
    SomewhereElse,
    OwnCastle,
    OtherCastle,
    WorldMap
  }
}
