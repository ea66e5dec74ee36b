/*
 * Holds the login bonus rewards for one level bracket and rotation, read from repeated
 * loginBonusReward elements, and finds a day's reward by its RewardStep.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus
{
	[Serializable]
	public class DailyLoginBonusRewardSetXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] private int levelBracket;
		[SerializeField] private int rotation;

		[XmlElement("loginBonusReward")]
		public List<LoginBonusRewardXmlNodeVO> LoginBonusReward = new List<LoginBonusRewardXmlNodeVO>();

		[XmlAttribute("levelBracket")]
		public int LevelBracket
		{
			get { return levelBracket; }
			set { levelBracket = value; }
		}

		[XmlAttribute("rotation")]
		public int Rotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		/// <summary>
		/// Checks index day-1 first and returns that entry if its RewardStep equals day. Otherwise
		/// it scans for the first match and returns null if there is none. With steps [2,3,4] and
		/// day 3, index 2 holds step 4, so the scan returns index 1.
		/// </summary>
		public LoginBonusRewardXmlNodeVO GetRewardForDay(int day)
		{
			int dayIndex = day - 1;

			if(dayIndex >= 0 && dayIndex < LoginBonusReward.Count)
			{
				LoginBonusRewardXmlNodeVO loginBonusReward = LoginBonusReward[dayIndex];

				if(loginBonusReward.RewardStep == day)
					return loginBonusReward;
			}

			for (int i = 0; i < LoginBonusReward.Count; i++)
			{
				if(LoginBonusReward[i].RewardStep == day)
					return LoginBonusReward[i];
			}

			return null;
		}
	}
}
