using strange.extensions.command.impl;
using strange.extensions.context.api;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace com.elroria.warlands.startup
{
    /// <summary>
    /// Answers RestartAppSignal (an account switch): the root object, and with it the root
    /// context and its connection, ends, and the start scene loads again, whose root object starts
    /// a new context that logs in with the stored account.
    /// </summary>
    public class RestartAppCommand : Command
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject ContextView { private get; set; }

        public override void Execute()
        {
            Object.Destroy(ContextView);
            SceneManager.LoadScene(0);
        }
    }
}
