using System;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace com.elroria.warlands.messages.vo
{
    /// <summary>
    /// One mail of the player's message box: id, sender, type, subject lines and body, whether it
    /// was read and how long ago it was sent. Typed mails (trading, outpost) extend it.
    /// </summary>
    public class MessageVO
    {
        public int MailId { get; set; }

        public int SenderId { get; set; }

        public string SenderName { get; set; }

        public DataMailTypeType Type { get; set; }

        public string Header { get; set; }

        public string SubHeader { get; set; }

        public string Body { get; set; }

        public bool IsRead { get; set; }

        /// <summary>
        /// Version of the body's data format, chosen by the parsers that read typed mails.
        /// </summary>
        public int Version { get; set; }

        public TimeSpan TimeSinceSent { get; set; }
    }
}
