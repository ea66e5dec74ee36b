/*
 * Serializable list of building selection sounds; the getter hands out the stored list itself, so
 * callers can change its contents.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using UnityEngine;

namespace com.elroria.warlands.audio.config
{
    [Serializable]
    public class AudioClipBuildingsConfiguration
    {
        [SerializeField]
        [Tooltip("It is playing when the building is selected")]
        private List<BuildingAudioClipVO> selectBuildings;

        public List<BuildingAudioClipVO> SelectBuildings
        {
            get { return selectBuildings; }
        }
    }
}
