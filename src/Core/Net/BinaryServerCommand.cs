namespace Core.Net
{
    /// <summary> One packet: the command id and the protobuf bytes of its message.
    /// Replies carry the id of the request they answer.
    /// </summary>
    public class BinaryServerCommand
    {
        public BinaryServerCommand(int commandId, byte[] payload)
        {
            CommandID = commandId;
            Payload = payload ?? new byte[0];
        }

        /// <summary> Ids below 999 are game commands, 999 selects the zone, 1000 and up are core commands. </summary>
        public int CommandID { get; private set; }

        public byte[] Payload { get; private set; }
    }
}
