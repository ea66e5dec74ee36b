/*
 * Describes a castle skin item, adding to the shared item fields only a skin type read from the
 * skinType attribute.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins
{
	[System.Serializable]
	public class CastleSkinItemXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] CastleSkinType skinType;

		#region enumarations

		/// <summary>
		/// The XmlEnum names set the accepted attribute text, so skinType="vip" loads as Vip; an
		/// absent attribute leaves Undefined, the zero value.
		/// </summary>
		[Serializable]
		public enum CastleSkinType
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
		public CastleSkinType SkinType
		{
			get { return skinType; }
			set { skinType = value; }
		}

		#endregion
	}
}
