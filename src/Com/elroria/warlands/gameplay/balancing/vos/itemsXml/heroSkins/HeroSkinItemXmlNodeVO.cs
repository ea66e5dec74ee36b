/*
 * Describes a hero skin item whose only added data is the skin type, parsed from the skinType
 * attribute.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins
{
	[System.Serializable]
	public class HeroSkinItemXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] HeroSkinType skinType;

		#region enumarations

		/// <summary>
		/// The XmlEnum names are the only accepted attribute text, and an absent attribute leaves
		/// Undefined.
		/// </summary>
		[Serializable]
		public enum HeroSkinType
		{
			[XmlEnum(Name = "undefined")]
			Undefined = 0,
			[XmlEnum(Name = "normal")] 
			Normal = 1,
			[XmlEnum(Name = "vip")]
			Vip = 2
		}

		#endregion

		#region Properties

		[XmlAttribute("skinType")]
		public HeroSkinType SkinType
		{
			get { return skinType; }
			set { skinType = value; }
		}

		#endregion
	}
}
