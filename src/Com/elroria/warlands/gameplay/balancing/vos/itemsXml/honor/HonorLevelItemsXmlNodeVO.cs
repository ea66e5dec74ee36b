/*
 * Honor level entry: requiredHonor also serves as the inherited RequiredReputation, and
 * maxHonorLevelDiff is an extra integer attribute.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor
{
	[Serializable]
	public class HonorLevelItemsXmlNodeVO : ReputationLevelItemsXmlNodeVO
	{
		[SerializeField] private int requiredHonor;
		[SerializeField] private int maxHonorLevelDiff;

		[XmlAttribute("requiredHonor")]
		public int RequiredHonor
		{
			get { return requiredHonor; }
			set { requiredHonor = value; }
		}

		/// <summary>
		/// Read-only override that returns requiredHonor, so base-class code comparing reputation
		/// uses the honor threshold.
		/// </summary>
		public override int RequiredReputation
		{
			get { return requiredHonor; }
		}

		[XmlAttribute("maxHonorLevelDiff")]
		public int MaxHonorLevelDiff
		{
			get { return maxHonorLevelDiff; }
			set { maxHonorLevelDiff = value; }
		}
	}
}
