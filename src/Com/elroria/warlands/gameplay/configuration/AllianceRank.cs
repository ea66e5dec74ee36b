/*
 * Serializable rank type and icon pair with the same fields as RankVO, editable in the inspector.
 */
using System;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public struct AllianceRank
	{
		public DataAllianceRankNetwork.DataAllianceRankType RankType;
		public Sprite RankIcon;
	}
}
