/*
 * XML-mapped network configuration: version and approval attributes, a general section, and two
 * instance lists, live and test, that start out empty. NetworkConfigurationParser fills only the
 * live list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameServer.vos
{
    [Serializable, XmlRoot("network")]
    public class NetworkConfigurationVO
    {
        [XmlAttribute("versionNo")]
        public string Version;

        [XmlAttribute("is_approval")]
        public bool IsApproval;

        [XmlElement("general")]
        public NetworkConfigurationGeneralVO General;

        [XmlArray("instances"), XmlArrayItem("instance")]
        public List<ServerInstanceVO> ServerInstances = new List<ServerInstanceVO>();

        [XmlArray("test-instances"), XmlArrayItem("instance")]
        public List<ServerInstanceVO> ServerInstancesTest = new List<ServerInstanceVO>();

        /// <summary>
        /// Returns the first instance with a matching ZoneId, searching live before test. If zone 5
        /// is in both lists, the live entry is returned. Returns null when neither list has a
        /// match.
        /// </summary>
        public ServerInstanceVO GetServerInstanceByZoneId(int zoneId)
        {
            for (int i = 0; i < ServerInstances.Count; i++)
            {
                if (ServerInstances[i].ZoneId == zoneId)
                {
                    return ServerInstances[i];
                }
            }

            for (int i = 0; i < ServerInstancesTest.Count; i++)
            {
                if (ServerInstancesTest[i].ZoneId == zoneId)
                {
                    return ServerInstancesTest[i];
                }
            }

            return null;
        }
    }
}
