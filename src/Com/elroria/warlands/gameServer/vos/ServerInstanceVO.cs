/*
 * One game server instance. It is filled by XmlSerializer from the names mapped below, by
 * NetworkConfigurationParser from JSON, or by hand in the selection window.
 */
using System;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameServer.vos
{
    [Serializable]
    public class ServerInstanceVO
    {
        [XmlElement("countries")]
        public string Countries;

        [XmlElement("server")]
        public string Ip;

        [XmlElement("port")]
        public int Port;

        [XmlElement("zone")]
        public string Zone;

        [XmlElement("zoneId")]
        public int ZoneId;

        /// <summary>
        /// Read from the value attribute of the instance element, not from a child element.
        /// </summary>
        [XmlAttribute("value")]
        public int InstanceId;

        /// <summary>
        /// Has no attribute, so XmlSerializer maps it to an element named ServerName.
        /// </summary>
        public string ServerName;

        [XmlElement("instanceName")]
        public int InstanceCountId;

        [XmlElement("isInternational")]
        public bool IsInternational;

        [XmlElement("defaultcountry")]
        public string Defaultcountry;

        [XmlElement("isFavorite")]
        public bool IsFavorite;

        [XmlElement("instanceLocaId")]
        public string InstanceLocaId;

        /// <summary>
        /// One-line debug summary of every field except Countries.
        /// </summary>
        public override string ToString()
        {
            return
                    "LocaId: " + InstanceLocaId + ", "
                    + "ip: " + Ip + ", "
                    + "port: " + Port + ", "
                    + "zone: " + Zone + ", "
                    + "zoneId: " + ZoneId + ", "
                    + "instanceId: " + InstanceId + ", "
                    + "serverName: " + ServerName + ", "
                    + "instanceCountID: " + InstanceCountId + ", "
                    + "isInternational: " + IsInternational + ", "
                    + "defaultcountry: " + Defaultcountry + ", "
                    + "IsFavorite: " + IsFavorite

                ;
        }
    }
}
