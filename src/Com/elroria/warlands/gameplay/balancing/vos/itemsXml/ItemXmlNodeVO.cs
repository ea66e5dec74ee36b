using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
	/// <summary>
	/// Base of every balancing item read from the items XML: its id and its name. Unity keeps the
	/// private fields, XmlSerializer reads the attributes through the public properties.
	/// </summary>
	[Serializable]
	public class ItemXmlNodeVO
	{
		[SerializeField] private int id;
		[SerializeField] private string name;

		[XmlAttribute("id")]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		[XmlAttribute("name")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public override string ToString()
		{
			return GetType().Name + " Id: " + Id + ", Name: " + Name;
		}
	}
}
