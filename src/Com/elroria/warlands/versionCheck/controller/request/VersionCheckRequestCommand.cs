using com.elroria.warlands.account.controller;
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using strange.extensions.command.impl;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.externalLogging.model.logVO;

namespace com.elroria.warlands.versionCheck.controller.request
{
    public class VersionCheckRequestCommand : Command
    {
        [Inject]
        public IAccountPrefsProvider AccountPrefsProvider { private get; set; }
        [Inject]
        public SendCoreServerMessageSignal SendCoreServerMessageSignal { private get; set; }
        [Inject]
        public IEnvironment Environment { private get; set; }

        public override void Execute()
        {
            string storeName = "itunes";
#if UNITY_ANDROID
            storeName = "googleplay";
#endif

            var data = new Com.Quabeto.Core.Protocol.VersionCheckRequestMsg()
            {
				StoreName = storeName,
                ClientVersion = "1027004",
                PackageName = Environment.BundleIdentifierRuntime,
                SessionId = AccountPrefsProvider.AccountId
            };

            SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.VersionCheck, data, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
