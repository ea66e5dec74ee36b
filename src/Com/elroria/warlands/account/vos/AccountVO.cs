/*
 * Holds one player's account data, and can print it for logs with the password masked.
 */
using System.Text;

namespace com.elroria.warlands.account.vos
{
    public class AccountVO
    {
        public AccountVO(int playerId, string playerName, string password, string email, string language)
        {
            PlayerId = playerId;
            PlayerName = playerName;
            Password = password;
            Email = email;
            Language = language;
        }

        public int PlayerId { get; set; }

        public string PlayerName { get; set; }

		public string Password { get; set; }

		public string Email { get; set; }

		public string Language { get; set; }

		public override string ToString()
		{
			// The password is never written; a fixed mask takes its place, while ID, name, email
			// and language are printed as they are, one per line.
			StringBuilder stringBuilder = new StringBuilder().AppendFormat("Player Id: {0}", PlayerId).AppendLine()
					.AppendFormat("'Player Name: {0}", PlayerName).AppendLine()
					.Append("Player Password: ***").AppendLine()
					.AppendFormat("Player Email: {0}", Email).AppendLine()
					.AppendFormat("Player Language: {0}", Language);
			return stringBuilder.ToString();
		}
	}
}
