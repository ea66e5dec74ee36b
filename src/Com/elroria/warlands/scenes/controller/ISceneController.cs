/*
 * Declares four scene steps. Only LoadServerData takes input, a KingdomType.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.scenes.controller {
  public interface ISceneController {
    void LoadServerData(KingdomType kingdomType);

    void LoadAssetBundles();

    void DestroyScene();

    void InitGameObjects();
  }
}
