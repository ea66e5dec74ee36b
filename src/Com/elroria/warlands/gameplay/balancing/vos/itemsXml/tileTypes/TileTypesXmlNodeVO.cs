/*
 * Holds one tile type mapped from balancing XML on top of ItemXmlNodeVO. It carries a buff list
 * from repeated buff elements and the two flags playerCastleSpawn and playerCastleRelocate, each
 * flag kept in a private field that Unity also serializes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes
{
	[Serializable]
	public class TileTypesXmlNodeVO : ItemXmlNodeVO
	{
		public TileTypesXmlNodeVO()
		{
		}
		
		[XmlElement(ElementName="buff")]
		public List<BuffXmlNodeVO> Buffs = new List<BuffXmlNodeVO>();
		
		/// <summary>
		/// Both flags are read as xsd:boolean (true, false, 1 or 0) and default to false when the
		/// attribute is missing.
		/// </summary>
		[XmlAttribute(AttributeName="playerCastleSpawn")]
		public bool PlayerCastleSpawn
		{
			get
			{
				return playerCastleSpawn;
			}
			set
			{
				playerCastleSpawn = value;
			}
		}
		
		[XmlAttribute(AttributeName="playerCastleRelocate")]
		public bool PlayerCastleRelocate
		{
			get
			{
				return playerCastleRelocate;
			}
			set
			{
				playerCastleRelocate = value;
			}
		}
		
		[SerializeField]
		private bool playerCastleSpawn;
		
		[SerializeField]
		private bool playerCastleRelocate;
	}
}
