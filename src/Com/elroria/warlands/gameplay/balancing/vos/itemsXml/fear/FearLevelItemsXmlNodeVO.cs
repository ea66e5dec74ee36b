/*
 * Fear level entry whose requiredFear attribute also answers the inherited RequiredReputation, so
 * code working with reputation levels reads the fear threshold.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.fear
{
	[Serializable]
	public class FearLevelItemsXmlNodeVO : ReputationLevelItemsXmlNodeVO
	{
		[SerializeField] private int requiredFear;

		[XmlAttribute("requiredFear")]
		public int RequiredFear
		{
			get { return requiredFear; }
			set { requiredFear = value; }
		}

		public override int RequiredReputation
		{
			get { return requiredFear; }
		}
	}
}
