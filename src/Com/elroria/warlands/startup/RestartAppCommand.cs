using strange.extensions.command.impl;
using strange.extensions.context.api;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace com.elroria.warlands.startup
{
    /// <summary>
    /// Answers RestartAppSignal (an account switch): the root object, and with it the root
    /// context and its connection, ends, so does the UI canvas, and the start scene loads again,
    /// whose root object starts a new context that logs in with the stored account.
    /// </summary>
    public class RestartAppCommand : Command
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject ContextView { private get; set; }

        public override void Execute()
        {
            Object.Destroy(ContextView);
            if (CanvasView.Instance != null)
            {
                Object.Destroy(CanvasView.Instance.gameObject);
            }
            SceneManager.LoadScene(0);
        }
    }
}
