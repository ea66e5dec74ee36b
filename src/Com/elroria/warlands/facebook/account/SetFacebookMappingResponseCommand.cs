/*
 * Turns the set-mapping reply into one signal that carries a success flag and the raw code. Only
 * response code 10005 counts as success; every other code counts as failure. FacebookLoginCommand
 * then reads the mapping again or shows the already-bound error.
 */
using com.elroria.warlands.gameplay.network.controller;
using Com.Quabeto.Core.Protocol.Facebook;
using strange.extensions.injector.api;

namespace com.elroria.warlands.facebook.account
{
    public class SetFacebookMappingResponseCommand : AGameServerMessageCommand<FacebookSetMappingResponseMsg>
    {
        [Inject]
        public SetFacebookMappingResponseProcessedSignal SetFacebookMappingResponseProcessedSignal { get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.ResponseCode == 10005u)
            {
                SetFacebookMappingResponseProcessedSignal.Dispatch(true, MessageObject.ResponseCode);
            }
            else
            {
                SetFacebookMappingResponseProcessedSignal.Dispatch(false, MessageObject.ResponseCode);
            }
        }
    }
}
