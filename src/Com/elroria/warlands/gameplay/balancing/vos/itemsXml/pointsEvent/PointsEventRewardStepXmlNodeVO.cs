/*
 * Maps a pointsEventRewardStep child: its step number, required points and topXValue.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[Serializable]
	public class PointsEventRewardStepXmlNodeVO
	{
		[SerializeField]
		private int rewardStep;

		[SerializeField]
		private int requiredPoints;

		[SerializeField]
		private int topXValue;


		[XmlAttribute("rewardStep")]
		public int RewardStep
		{
			get { return rewardStep; }
			set { rewardStep = value; }
		}

		[XmlAttribute("requiredPoints")]
		public int RequiredPoints
		{
			get { return requiredPoints; }
			set { requiredPoints = value; }
		}

		[XmlAttribute("topXValue")]
		public int TopXValue
		{
			get { return topXValue;}
			set { topXValue = value; }
		}


		/// <summary>
		/// A step counts as top-ranking whenever topXValue is non-zero; leaving the attribute out
		/// keeps 0 and makes it a points step.
		/// </summary>
		public Boolean IsTopRankingReward
		{
			get { return topXValue != 0; }
		}
	}
}
