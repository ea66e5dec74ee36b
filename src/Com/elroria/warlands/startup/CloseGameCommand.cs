using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.startup
{
    /// <summary>
    /// Answers CloseGameSignal (the quit confirmation's OK): the application quits.
    /// </summary>
    public class CloseGameCommand : Command
    {
        public override void Execute()
        {
            Application.Quit();
        }
    }
}
