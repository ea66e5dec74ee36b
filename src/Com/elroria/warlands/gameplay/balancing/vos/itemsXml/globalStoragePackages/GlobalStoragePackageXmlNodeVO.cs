/*
 * Describes a global storage package: a distributableTo attribute and one nested reward element,
 * stored as a single RewardXmlNodeVO.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages
{
	[System.Serializable]
	public class GlobalStoragePackageXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] private string distributableTo;
		[SerializeField] private RewardXmlNodeVO reward;

		[XmlAttribute("distributableTo")]
		public string DistributableTo
		{
			get { return distributableTo; }
			set { distributableTo = value; }
		}

		/// <summary>
		/// Not initialized, so it stays null when the XML has no reward element.
		/// </summary>
		[XmlElement("reward")]
		public RewardXmlNodeVO Reward
		{
			get { return reward; }
			set { reward = value; }
		}
	}
}
