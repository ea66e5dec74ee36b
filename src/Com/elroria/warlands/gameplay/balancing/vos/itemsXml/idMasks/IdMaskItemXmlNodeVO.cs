/*
 * Holds an ID mask and lazily derives its numeric prefix.
 */
using System.Xml.Serialization;
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.idMasks
{
	[Serializable]
	public class IdMaskItemXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] String mask;

		private int maskPrefix;

		/// <summary>
		/// Parses the text before the first 'X' and caches it, so "12XXX" gives 12; a prefix of 0
		/// is parsed again on every read.
		/// </summary>
		public int IDPrefix
		{
			get
			{
				if (maskPrefix == 0)
				{
					maskPrefix = Convert.ToInt32(Mask.Split('X')[0]);
				}
				return maskPrefix;
			}
		}

		[XmlAttribute("mask")]
		public String Mask
		{
			get { return mask; }
			set { mask = value; }
		}
	}
}
