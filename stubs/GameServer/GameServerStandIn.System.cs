// The game server stand-in's answers for the account part: the login change, which gives the
// logged-in account a new email and password. An email that is not of the form name@domain.tld is
// refused as invalid, one that another account uses as in use, and an empty password as invalid.
using System.Text.RegularExpressions;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        private static readonly Regex EmailForm = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

        partial void AddSystemHandlers()
        {
            handlers[(int)DataMobileCommandType.PlayerLoginChange] = (session, request) =>
                Reply(session, request.CommandID, ChangeLogin(session, RequestPlayerLoginChangeNetwork.Deserialize(request.Payload)));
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
