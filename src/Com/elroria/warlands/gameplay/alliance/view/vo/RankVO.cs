/*
 * Serializable pairing of an alliance rank type with its icon sprite, editable in the Unity
 * inspector.
 */
using System;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.vo
{
    [Serializable]
    public struct RankVO
    {
        public DataAllianceRankNetwork.DataAllianceRankType RankType;
		public Sprite RankIcon;
    }
}
