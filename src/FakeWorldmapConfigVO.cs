/*
 * Serializable set of hex coordinates for the fake world map, plus the rule deciding which tiles
 * accept clicks.
 */
using System;
using UnityEngine;
using com.elroria.warlands.utils.helpers;

[Serializable]
public class FakeWorldmapConfigVO
{
    public IntVector2 CameraStartPosition
    {
        get { return this.cameraStartPosition; }
    }

    public IntVector2 CastlePosition
    {
        get { return this.castlePosition; }
    }

    public IntVector2 HeroPosition
    {
        get { return this.heroPosition; }
    }

    public IntVector2 NpcPosition
    {
        get { return this.npcPosition; }
    }

    /// <summary>
    /// A click counts only on the castle tile or on one target tile. Before the hero has walked
    /// next to the NPC, the target is one step back on both axes, e.g. an NPC at (5,5) gives (4,4);
    /// afterwards it is the NPC tile itself.
    /// </summary>
    public bool IsTileInteractable(IntVector2 coordinate, bool isAlreadyNextToNpc)
    {
        IntVector2 intVector = isAlreadyNextToNpc ? this.NpcPosition : (this.NpcPosition - new IntVector2(1, 1));
        return coordinate == this.CastlePosition || coordinate == intVector;
    }

    [SerializeField]
    private IntVector2 cameraStartPosition = new IntVector2(1337, 1337);

    [SerializeField]
    private IntVector2 castlePosition = new IntVector2(1337, 1337);

    [SerializeField]
    private IntVector2 heroPosition = new IntVector2(1338, 1337);

    [SerializeField]
    private IntVector2 npcPosition = new IntVector2(1339, 1340);
}
