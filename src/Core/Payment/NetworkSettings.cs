using System;

namespace Core.Payment
{
    /// <summary>
    /// What the game tells the payment module about its server: the command id of each payment
    /// request (finish transaction, open transaction list, package list, verify purchase), the
    /// message types that the network controller makes for them, the package list's name and
    /// parser, and the reply code of a verified purchase.
    /// </summary>
    public class NetworkSettings
    {
        public int FtaCommandId { get; set; }
        public Type FtaRequestType { get; set; }

        public int OtlCommandId { get; set; }
        public Type OtlRequestType { get; set; }
        public Type OtlResponseType { get; set; }

        public int PplCommandId { get; set; }
        public string PplPackageName { get; set; }
        public Type PplParserType { get; set; }
        public Type PplRequestType { get; set; }
        public Type PplResponseType { get; set; }

        public int VppCommandId { get; set; }
        public int VppCommandOk { get; set; }
        public Type VppRequestType { get; set; }
        public Type VppResponseType { get; set; }
    }
}
