/*
 * Holds one rock-paper-scissors balancing entry mapped from XML on top of ItemXmlNodeVO. It stores
 * a regiment type and the type named in bonusAgainst, each by ID and by name, along with
 * calculationType, a float bonusEffect and a propertyNames string. Every attribute passes through
 * a property to a private field that Unity also serializes, so both loaders share the same
 * storage.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors
{
	[Serializable]
	public class RockPaperScissorItemsXmlNodeVO : ItemXmlNodeVO
	{
		public RockPaperScissorItemsXmlNodeVO()
		{
		}

		[XmlAttribute(AttributeName="regimentTypeID")]
		public int RegimentTypeID
		{
			get
			{
				return regimentTypeID;
			}
			set
			{
				regimentTypeID = value;
			}
		}

		[XmlAttribute(AttributeName="bonusAgainstID")]
		public int BonusAgainstID
		{
			get
			{
				return bonusAgainstID;
			}
			set
			{
				bonusAgainstID = value;
			}
		}

		[XmlAttribute(AttributeName="regimentTypeName")]
		public string RegimentTypeName
		{
			get
			{
				return regimentTypeName;
			}
			set
			{
				regimentTypeName = value;
			}
		}

		[XmlAttribute(AttributeName="bonusAgainst")]
		public string BonusAgainst
		{
			get
			{
				return bonusAgainst;
			}
			set
			{
				bonusAgainst = value;
			}
		}

		[XmlAttribute(AttributeName="calculationType")]
		public string CalculationType
		{
			get
			{
				return calculationType;
			}
			set
			{
				calculationType = value;
			}
		}

		/// <summary>
		/// XmlSerializer parses this with invariant culture, so the attribute must use a dot as
		/// decimal separator, as in 0.25; a missing attribute leaves 0.
		/// </summary>
		[XmlAttribute(AttributeName="bonusEffect")]
		public float BonusEffect
		{
			get
			{
				return bonusEffect;
			}
			set
			{
				bonusEffect = value;
			}
		}

		/// <summary>
		/// Kept as the raw attribute text; unlike the '#'-separated lists in quest entries, nothing
		/// here splits it.
		/// </summary>
		[XmlAttribute(AttributeName="propertyNames")]
		public string PropertyNames
		{
			get
			{
				return propertyNames;
			}
			set
			{
				propertyNames = value;
			}
		}

		[SerializeField]
		private int regimentTypeID;
		
		[SerializeField]
		private int bonusAgainstID;
		
		[SerializeField]
		private string regimentTypeName;
		
		[SerializeField]
		private string bonusAgainst;
		
		[SerializeField]
		private string calculationType;
		
		[SerializeField]
		private float bonusEffect;
		
		[SerializeField]
		private string propertyNames;
	}
}
