/*
 * Maps one pointsEventTask child onto Unity-serialized fields: a task type string, a target id, an
 * amount, a points value and a text id fragment.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[Serializable]
	public class PointsEventTaskXmlNodeVO
	{
		[SerializeField]
		private String taskType;

		[SerializeField]
		private int target;

		[SerializeField]
		private int amount;

		[SerializeField]
		private int points;

		[SerializeField]
		private String textIDPart;

		[XmlAttribute("taskType")]
		public String TaskType
		{
			get { return taskType; }
			set { taskType = value; }
		}

		/// <summary>
		/// The XML attribute is targetID, while the property is Target.
		/// </summary>
		[XmlAttribute("targetID")]
		public int Target
		{
			get { return target; }
			set { target = value; }
		}

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[XmlAttribute("points")]
		public int Points
		{
			get { return points; }
			set { points = value; }
		}

		[XmlAttribute("textIDPart")]
		public String TextIDPart
		{
			get { return textIDPart; }
			set { textIDPart = value; }
		}
	}
}
