// Stand-in for the game server, its social part: the mailbox.
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        partial void AddSocialHandlers()
        {
            handlers[(int)DataMobileCommandType.DeleteMails] = (session, request) =>
            {
                var delete = RequestDeleteMailsNetwork.Deserialize(request.Payload);
                lock (stateLock)
                {
                    session.Account.Mails.RemoveAll(mail => delete.DeletedMailIds.Contains(mail.MailId));
                }
                Reply(session, request.CommandID, new ResponseDeleteMailNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    DeletedMailIds = delete.DeletedMailIds
                });
            };
        }
    }
}
