/*
 * Read-only scene state: a lookup from SceneEnum to its ISceneController, plus the active scene,
 * the scene mode and two flags.
 */
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.enums;

namespace com.elroria.warlands.scenes.model
{
  public interface ISceneModelReader
  {
    ISceneController Get(SceneEnum sceneEnum);

    SceneEnum ActiveScene { get; }

    SceneModeEnum SceneMode { get; }

    bool IsLoading { get; }

    bool IsFakeWorldmap { get; }
  }
}
