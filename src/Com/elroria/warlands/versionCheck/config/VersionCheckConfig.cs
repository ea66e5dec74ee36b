/*
 * Wires the version check into the command system. An established client connection triggers the
 * request command, and the server's VersionCheck reply is routed to the response command.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.versionCheck.controller.request;
using com.elroria.warlands.versionCheck.controller.response;
using Gen.Protocol;
using strange.extensions.command.api;

namespace com.elroria.warlands.versionCheck.config
{
    public class VersionCheckConfig : AGameplayConfig
    {
        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            // The base bindings are kept, and this adds to them.
            base.SetupCommandBindings(commandBinder);

            // A version check is requested on every dispatch of the connection-established signal.
            commandBinder.Bind<LohmClientConnectionEstablishedSignal>().To<VersionCheckRequestCommand>();
        }

        protected override void SetupServerCoreCommandBindings()
        {
            MapServerCoreCommand<VersionCheckResponseCommand>(WLMobileCoreCommand.VersionCheck);
        }
    }
}
