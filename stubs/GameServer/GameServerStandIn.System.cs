// The game server stand-in's answers for the account part: the login change, which gives the
// logged-in account a new email and password. An email that is not of the form name@domain.tld is
// refused as invalid, one that another account uses as in use, and an empty password as invalid.
// And the Facebook mapping of an account: set binds the request's Facebook id to the logged-in
// account, get finds the account that an id is bound to (10053: none), delete unbinds the account.
// There is no Facebook here, so the token is not checked.
using System.Linq;
using System.Text.RegularExpressions;
using Com.Quabeto.Core.Protocol.Facebook;
using Gen.Protocol;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        /// <summary> The core result code of a Facebook id that no account is bound to. </summary>
        public const int NoFacebookMapping = 10053;

        private partial class Account
        {
            public string FacebookId;
        }

        private static readonly Regex EmailForm = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

        partial void AddSystemHandlers()
        {
            handlers[(int)DataMobileCommandType.PlayerLoginChange] = (session, request) =>
                Reply(session, request.CommandID, ChangeLogin(session, RequestPlayerLoginChangeNetwork.Deserialize(request.Payload)));
            handlers[(int)WLMobileCoreCommand.FacebookSetMappingLogic] = (session, request) =>
                Reply(session, request.CommandID, new FacebookSetMappingResponseMsg { ResponseCode = (uint)BindFacebookId(session, FacebookSetMappingRequestMsg.Deserialize(request.Payload).FacebookId) });
            handlers[(int)WLMobileCoreCommand.FacebookDeleteMappingLogic] = (session, request) =>
                Reply(session, request.CommandID, new FacebookDeleteMappingResponseMsg { ResponseCode = (uint)BindFacebookId(session, null) });
            handlers[(int)WLMobileCoreCommand.FacebookGetMappingLogic] = (session, request) =>
                Reply(session, request.CommandID, FindFacebookMapping(FacebookGetMappingRequestMsg.Deserialize(request.Payload).FacebookId));
        }

        /// <summary> Binds the id to the session's account (null unbinds it). </summary>
        private int BindFacebookId(Session session, string facebookId)
        {
            if (session.Account == null)
            {
                return UnknownAccount;
            }
            lock (stateLock)
            {
                session.Account.FacebookId = facebookId;
            }
            Log("Facebook id of player " + session.Account.PlayerId + (facebookId != null ? " set to " + facebookId : " deleted"));
            return Success;
        }

        private FacebookGetMappingResponseMsg FindFacebookMapping(string facebookId)
        {
            lock (stateLock)
            {
                Account account = accounts.FirstOrDefault(a => a.FacebookId != null && a.FacebookId == facebookId);
                Log("Facebook id " + facebookId + (account != null ? " is bound to player " + account.PlayerId : " is bound to no player"));
                return account == null ? new FacebookGetMappingResponseMsg { ResponseCode = NoFacebookMapping }
                    : new FacebookGetMappingResponseMsg { ResponseCode = Success, Email = account.Email, Password = account.Password, PlayerId = (uint)account.PlayerId };
            }
        }

        private ResponsePlayerLoginChangeNetwork ChangeLogin(Session session, RequestPlayerLoginChangeNetwork request)
        {
            var response = new ResponsePlayerLoginChangeNetwork { StatusCode = StatusForSession(session) };
            if (session.Account == null)
            {
                return response;
            }
            lock (stateLock)
            {
                Account other = FindAccount(request.NewEmail ?? string.Empty);
                DataStatusCodeNetwork.DataStatusCodeType status =
                    !EmailForm.IsMatch(request.NewEmail ?? string.Empty) ? DataStatusCodeNetwork.DataStatusCodeType.INVALID_EMAIL_ADRESS
                    : other != null && other != session.Account ? DataStatusCodeNetwork.DataStatusCodeType.EMAIL_ALREADY_IN_USE
                    : string.IsNullOrEmpty(request.NewPassword) ? DataStatusCodeNetwork.DataStatusCodeType.INVALID_PASSWORD_STRUCTURE
                    : DataStatusCodeNetwork.DataStatusCodeType.OK;
                response.StatusCode = Status(status);
                if (status == DataStatusCodeNetwork.DataStatusCodeType.OK)
                {
                    session.Account.Email = request.NewEmail;
                    session.Account.Password = request.NewPassword;
                    response.NewEmail = request.NewEmail;
                    response.NewPassword = request.NewPassword;
                }
                Log("login change of player " + session.Account.PlayerId + " to " + request.NewEmail + ": " + status);
            }
            return response;
        }
    }
}
