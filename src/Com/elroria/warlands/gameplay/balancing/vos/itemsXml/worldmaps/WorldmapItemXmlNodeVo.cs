/*
 * Describes one world map from balancing XML: a server byte id and the player level at which the
 * map unlocks, kept separately for paying and non-paying users. The unlockResources and cost child
 * elements are gathered into lists that start empty.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps
{
	[System.Serializable]
	public class WorldmapItemXmlNodeVo : ItemXmlNodeVO
	{
        [SerializeField] private int serverByteID;
        [SerializeField] private int unlockLevelPayuser;
        [SerializeField] private int unlockLevelNonPayuser;

		[XmlElementAttribute("unlockResources")]
		public List<UnlockResourcesXmlNodeVo> UnlockResources = new List<UnlockResourcesXmlNodeVo>();

		/// <summary>
		/// Costs use the building cost node type, not the CostXmlNodeVO that tools use.
		/// </summary>
		[XmlElementAttribute("cost")]
        public List<BuildingCostXmlNodeVO> Costs = new List<BuildingCostXmlNodeVO>();

        [XmlAttribute("serverByteID")]
        public int ServerByteID
        {
            get { return serverByteID; }
            set { serverByteID = value; }
        }

        [XmlAttribute("unlockLevelPayuser")]
        public int UnlockLevelPayuser
        {
            get { return unlockLevelPayuser; }
            set { unlockLevelPayuser = value; }
        }

        [XmlAttribute("unlockLevelNonPayuser")]
        public int UnlockLevelNonPayuser
        {
            get { return unlockLevelNonPayuser; }
            set { unlockLevelNonPayuser = value; }
        }

        
	}
}
