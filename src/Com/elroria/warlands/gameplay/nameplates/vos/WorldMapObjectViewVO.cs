using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.gameplay.nameplates.enums;

namespace com.elroria.warlands.gameplay.nameplates.vos
{
    /// <summary>
    /// Label data of one world map object, filled by WorldMapObjectVoFactory and shown by
    /// ObjectNameComponent. Only the sections listed in ToDisplay are shown; the slot arrays are
    /// read by index (Names 0-2, Stats 0-3, EndTimeStamps 0-1, colours 0-1). Unset stats and
    /// durations hold -1.
    /// </summary>
    public class WorldMapObjectViewVO
    {
        public List<WorldMapObjectViewSection> ToDisplay = new List<WorldMapObjectViewSection>();
        public ObjectNameViewPriority Priority;

        public string[] Names = new string[3];
        public int Level = -1;
        public int[] Stats = { -1, -1, -1, -1 };
        public float[] FloatStats = new float[1];
        public float[] EndTimeStamps = { -1f, -1f };
        public float TotalDuration = -1f;

        public ObjectNameColoring[] Colorings = new ObjectNameColoring[2];
        public Color[] ActualColors = { Color.white, Color.white };
        public float AlphaValue = 1f;
        public Vector2 CanvasOffset;

        public bool IsHonorable;
        public bool IsDestructiveBattle;
    }
}
