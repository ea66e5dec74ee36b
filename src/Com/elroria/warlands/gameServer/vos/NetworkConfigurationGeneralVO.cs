/*
 * XML-mapped general section of the network configuration. XmlSerializer fills its three string
 * fields from the defaultinstance, networkname and showversion elements, with "general" as the
 * root name.
 */
using System;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameServer.vos
{
    [Serializable, XmlRoot("general")]
    public class NetworkConfigurationGeneralVO
    {
        [XmlElement("defaultinstance")]
        public string Defaultinstance;

        [XmlElement("networkname")]
        public string Networkname;

        [XmlElement("showversion")]
        public string Showversion;

        public NetworkConfigurationGeneralVO()
        {
        }
    }
}
