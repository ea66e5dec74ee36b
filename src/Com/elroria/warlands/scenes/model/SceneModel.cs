using System.Collections.Generic;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.enums;

namespace com.elroria.warlands.scenes.model
{
  /// <summary>
  /// The scene state: which scene is loaded, what the player views in it, whether a load is
  /// running, and the controller of each scene. Written by the scene loading; read through
  /// ISceneModelReader (the dialogs queue by SceneMode). At start no scene is active and the
  /// player views nothing of the game (SomewhereElse).
  /// </summary>
  public class SceneModel : ISceneModelReader
  {
    private readonly Dictionary<SceneEnum, ISceneController> controllers = new Dictionary<SceneEnum, ISceneController>();

    public SceneModel()
    {
      ActiveScene = SceneEnum.None;
      SceneMode = SceneModeEnum.SomewhereElse;
    }

    public SceneEnum ActiveScene { get; set; }

    public SceneModeEnum SceneMode { get; set; }

    public bool IsLoading { get; set; }

    public bool IsFakeWorldmap { get; set; }

    /// <summary>
    /// Null for a scene without a controller.
    /// </summary>
    public ISceneController Get(SceneEnum sceneEnum)
    {
      ISceneController controller;
      return controllers.TryGetValue(sceneEnum, out controller) ? controller : null;
    }

    public void SetController(SceneEnum sceneEnum, ISceneController controller)
    {
      controllers[sceneEnum] = controller;
    }
  }
}
