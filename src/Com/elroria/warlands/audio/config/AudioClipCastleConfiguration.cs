/*
 * Serializable list of castle selection sounds; SelectCastle returns the stored list itself, not a
 * copy, so its contents stay changeable.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using UnityEngine;

namespace com.elroria.warlands.audio.config
{
    [Serializable]
    public class AudioClipCastleConfiguration
    {
        [SerializeField]
        [Tooltip("it is playing when the castle is selected")]
        private List<CastleAudioClipVO> selectCastles;

        public List<CastleAudioClipVO> SelectCastle
        {
            get { return selectCastles; }
        }

    }
}
