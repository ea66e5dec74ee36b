using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup.strange;
using Gen.Protocol;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using UnityEngine;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.network.controller
{
    /// <summary>
    /// A config of a gameplay feature that also handles server messages. Its server command
    /// mappings are set up with the custom things, after every config's injection bindings exist,
    /// because they need the server command models.
    /// </summary>
    public abstract class AGameplayConfig : AStrangeConfig
    {
        private ICommandBinder commandBinder;
        private IServerCommandModel serverCommandModel;
        private IServerCoreCommandModel serverCoreCommandModel;

        public override void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
        {
            base.SetupCustomThings(injectionBinder, commandBinder);

            this.commandBinder = commandBinder;
            if (injectionBinder.GetBinding<IServerCommandModel>() != null)
            {
                serverCommandModel = injectionBinder.GetInstance<IServerCommandModel>();
            }
            if (injectionBinder.GetBinding<IServerCoreCommandModel>() != null)
            {
                serverCoreCommandModel = injectionBinder.GetInstance<IServerCoreCommandModel>();
            }

            SetupServerCommandBindings();
            SetupServerCoreCommandBindings();
        }

        protected virtual void SetupServerCommandBindings()
        {
        }

        protected virtual void SetupServerCoreCommandBindings()
        {
        }

        /// <summary>
        /// Runs TCommand for each server message of the given command type.
        /// </summary>
        protected void MapServerCommand<TCommand>(DataMobileCommandType commandType)
        {
            if (serverCommandModel == null)
            {
                Debug.LogWarning(GetType().Name + ": no IServerCommandModel is bound, " + commandType + " stays unmapped");
                return;
            }
            ReceiveServerMessageSignal signal = new ReceiveServerMessageSignal();
            commandBinder.Bind(signal).To<TCommand>();
            serverCommandModel.RegisterSignal(commandType, signal);
        }

        /// <summary>
        /// Runs TCommand for each core server message of the given command type.
        /// </summary>
        protected void MapServerCoreCommand<TCommand>(WLMobileCoreCommand commandType)
        {
            if (serverCoreCommandModel == null)
            {
                Debug.LogWarning(GetType().Name + ": no IServerCoreCommandModel is bound, " + commandType + " stays unmapped");
                return;
            }
            ReceiveServerMessageSignal signal = new ReceiveServerMessageSignal();
            commandBinder.Bind(signal).To<TCommand>();
            serverCoreCommandModel.RegisterSignal(commandType, signal);
        }
    }
}
