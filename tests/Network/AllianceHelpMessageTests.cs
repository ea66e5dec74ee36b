/*
 * Serializes an alliance-helps update reply with two helps, parses it back, and compares the
 * fields. One help is fully filled and the other sets only its ids.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Xunit;

namespace Tests.Network
{
    public class AllianceHelpMessageTests
    {
        [Fact]
        public void TheHelpsOfAnUpdateReplyReadBackWithTheirHelpingMembers()
        {
            // The second help sets only HelpId and MemberId, so its list reads back as whatever
            // the parser produces for an absent field.
            var reply = new ResponseUpdateAllianceHelpsNetwork
            {
                AllianceHelps = new List<DataAllianceHelpViewNetwork>
                {
                    new DataAllianceHelpViewNetwork { HelpId = 5, MemberId = 300, AreaId = 2, XmlId = 1001, HelpingMembers = new List<int> { 7, 9 }, MaxCapacity = 10 },
                    new DataAllianceHelpViewNetwork { HelpId = 6, MemberId = 7 },
                },
            };

            // Round trip through bytes, the same way the reply arrives from the network.
            var read = ResponseUpdateAllianceHelpsNetwork.Deserialize(reply.ToBytes());

            // Both helps survive the round trip in their original order.
            Assert.Equal(2, read.AllianceHelps.Count);
            Assert.Equal(new List<int> { 7, 9 }, read.AllianceHelps[0].HelpingMembers);
            Assert.Equal(1001, read.AllianceHelps[0].XmlId);
            Assert.Equal(10, read.AllianceHelps[0].MaxCapacity);
            // A help nobody answered yet reads with an empty list, which the response commands search.
            Assert.Empty(read.AllianceHelps[1].HelpingMembers);
            Assert.Equal(7, read.AllianceHelps[1].MemberId);
        }
    }
}
